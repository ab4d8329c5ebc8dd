/*
 * Builds REST routes and query strings for a remote billing service, sends them through HttpUtils,
 * and turns the replies into model or response objects, mostly with Newtonsoft.Json. Nearly every
 * call takes an optional MoneoCredential; when it is null, the static session credential set by
 * OuvertureDeSession or InitialiserSession is used instead. One of those two methods must
 * therefore succeed before any call that leaves the credential out. Credentials are cached per
 * agency and user for seven hours behind one shared lock, so repeated logins reuse the same token.
 * Many reads come as a pair: a ...Url method that fills the route and filters, and a method that
 * fetches and deserializes that URL.
 */
using log4net;
using DorleMex.Moneo.Commun.Model.Inspecteur.Resultat;
using DorleMex.Moneo.Commun.Model.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Reponse;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.v1.EtatCompte;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Http;
using DorleMex.Moneo.Commun.Utils.Securite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Caching;

namespace DorleMex.Moneo.Commun.DataSource.Route
{
    using Validation = global::DorleMex.Moneo.Commun.Model.Validation.Validation;

    /// <summary>
    /// A static class, so _credential, _isInit and the credential cache are shared by the whole
    /// process: every caller that omits a credential works in the same default session.
    /// </summary>
    public static class Moneo
    {

        #region Patient
        /// <summary>
        /// The {0} placeholder receives the agency identifier taken from the credential, so the
        /// same request returns different patients depending on which session is used.
        /// </summary>
        private const string urlGetPatients = "v1/agences/{0}/patients";
        private const string urlPostPatientClean = "v1/agences/{0}/patients/{1}/clean";



        /// <summary>
        /// Paging values are always added first. Each search filter is added only when it has
        /// content: an empty or null name, last name or first name is left out, not sent blank. The
        /// birth date goes out as yyyy-MM-dd, and sexe as the text of its value. With IdAgence
        /// "12", the result starts with "v1/agences/12/patients" followed by the query string.
        /// </summary>
        public static string GetPatientsUrl(GetPatientsRequete requete, MoneoCredential credential = null)
        {

            QueryString queryString = new QueryString()
                 .Add("indiceDepart", requete.IndiceDepart)
                 .Add("maxResultats", requete.MaxResultats);

            if (!string.IsNullOrEmpty(requete.Nam))
            {
                queryString.Add("nam", requete.Nam);
            }
            if (!string.IsNullOrEmpty(requete.Nom))
            {
                queryString.Add("nom", requete.Nom);
            }
            if (!string.IsNullOrEmpty(requete.Prenom))
            {
                queryString.Add("prenom", requete.Prenom);
            }
            if (requete.DateNaissance.HasValue)
            {
                queryString.Add("dateNaissance", requete.DateNaissance.Value.Format("yyyy-MM-dd"));
            }
            if (requete.Sexe.HasValue)
            {
                queryString.Add("sexe", requete.Sexe.Value.ToString());
            }

            queryString.Add("maxResultats", requete.MaxResultats.ToString());
            // The fallback is repeated here because this public method can be called on its own
            // without a credential. With no credential passed and no session open, credential
            // stays null and reading IdAgence throws NullReferenceException.
            credential = credential ?? _credential;
            return string.Format(urlGetPatients, credential.IdAgence) + queryString;
        }

        /// <summary>
        /// Resolves the credential once and hands that same object to both the URL builder and the
        /// HTTP call, so the agency in the route always matches the token sent. The reply is a bare
        /// JSON array, deserialized into Patient[] and wrapped in a fresh response object.
        /// </summary>
        public static GetPatientsReponse GetPatients(GetPatientsRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetPatientsUrl(requete, credential);


            string resultatsJson = HttpUtils.GetJson(url, credential);
            GetPatientsReponse resultat = new GetPatientsReponse();
            resultat.Patients = JsonConvert.DeserializeObject<Model.v1.Patient[]>(resultatsJson);
            return resultat;
        }

        /// <summary>
        /// The patient's IdExterne fills the second route segment, and the whole request object is
        /// posted as the JSON body. The typed reply is returned as HttpUtils deserialized it.
        /// </summary>
        public static PostCleanPatientReponse PostCleanPatient(PostCleanPatientRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostPatientClean, credential.IdAgence, requete.IdExterne);
            PostCleanPatientReponse resultat = HttpUtils.PostJson<PostCleanPatientReponse>(url, credential ?? _credential, requete);
            return resultat;
        }

        #endregion

        #region Rapport

        private const string urlPostExecuterRapport = "v2/agence/{0}/rapport/{1}/{2}";

        /// <summary>
        /// The route carries the agency, the report code and the output format. Only Parametres is
        /// sent as the body. The asynchronous download is waited on with GetAwaiter().GetResult(),
        /// which blocks the calling thread until the file content arrives and rethrows the task's
        /// own exception rather than an AggregateException.
        /// </summary>
        public static FileContent PostExecuterRapport(PostExecuterRapportRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostExecuterRapport, credential.IdAgence, requete.Code, requete.FormatSortie);
            FileContent resultat = HttpUtils.PostDownloadJsonAsync(url, requete.Parametres, credential).GetAwaiter().GetResult();
            return resultat;
        }

        /// <summary>
        /// Unlike most routes here, this one starts with a slash and has no agency segment.
        /// </summary>
        private const string urlGetRapportbyCode = "/v1/rapport/{0}";

        /// <summary>
        /// The credential is still resolved so HttpUtils can authenticate the request. The raw JSON
        /// text is returned without deserializing.
        /// </summary>
        public static string GetRapport(GetRapportRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlGetRapportbyCode, requete.Code);
            string resultat = HttpUtils.GetJsonAsync(url, credential).GetAwaiter().GetResult();
            return resultat;
        }

        #endregion

        #region Activite

        private const string urlPostActivites = "v2/activite";

        /// <summary>
        /// Posts the whole request to a fixed route with no agency segment and returns the reply
        /// text unchanged to the caller.
        /// </summary>
        public static string PostActivites(PostActivitesRequete requete, MoneoCredential credential = null)
        {
            string facture = HttpUtils.PostJson(urlPostActivites, credential ?? _credential, requete);
            return facture;
        }

        #endregion

        #region Agence

        public const string urlPostAgence = "v1/agences"; 

        /// <summary>
        /// Only requete.Agence is serialized as the body, not the wrapper request. The reply is
        /// deserialized into an Agence, which the caller receives.
        /// </summary>
        public static Model.Agence PostAgence(PostAgenceRequete requete, MoneoCredential credential = null)
        {
            Model.Agence idExterne = HttpUtils.PostJson<Model.Agence>(urlPostAgence, credential ?? _credential, requete.Agence);
            return idExterne;
        }

        public const string urlPutAgence = "v1/agences";

        /// <summary>
        /// Same route text as the POST; only the HTTP verb differs, and the reply is again read as
        /// an Agence.
        /// </summary>
        public static Model.Agence PutAgence(PutAgenceRequete requete, MoneoCredential credential = null)
        {
            Model.Agence idExterne = HttpUtils.PutJson<Model.Agence>(urlPutAgence, credential ?? _credential, requete.Agence);
            return idExterne;
        }

        public const string urlGetAgences = "v1/agences";

        /// <summary>
        /// Needs no credential because the list route has no agency segment. Optional filters are
        /// added only when they are not null, so an empty string for NomClient or TexteRecherche is
        /// still sent.
        /// </summary>
        public static string GetAgencesUrl(GetAgencesRequete requete)
        {
            QueryString queryString = new QueryString()
                .Add("indiceDepart", requete.IndiceDepart)
                .Add("maxResultats", requete.MaxResultats);

            if (requete.IndiceDepart.HasValue)
            {
                queryString.Add("indiceDepart", requete.IndiceDepart.Value);
            }
            if (requete.MaxResultats.HasValue)
            {
                queryString.Add("maxResultats", requete.MaxResultats.Value);
            }
            if (requete.NomClient != null)
            {
                queryString.Add("nomClient", requete.NomClient);
            }
            if (requete.NumeroClient != null)
            {
                queryString.Add("numeroClient", requete.NumeroClient);
            }

            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }
            string url = urlGetAgences + queryString;
            return url;
        }

        public const string urlGetAgence = "v1/agences/{0}";

        /// <summary>
        /// The agency identifier comes from the request, not the credential, so a session can ask
        /// for an agency other than its own.
        /// </summary>
        public static string GetAgenceUrl(GetAgenceRequete requete)
        {
            string url = string.Format(urlGetAgence, requete.IdAgence);
            return url;
        }

        /// <summary>
        /// Builds the URL from the request, then fetches it with the given credential or the
        /// session one.
        /// </summary>
        public static GetFacturesReponse GetAgences(GetAgencesRequete requete, MoneoCredential credential = null)
        {
            string url = GetAgencesUrl(requete);
            GetFacturesReponse resultat = HttpUtils.GetJson<GetFacturesReponse>(url, credential ?? _credential);
            return resultat;
        }

        public static Model.Agence GetAgence(GetAgenceRequete requete, MoneoCredential credential = null)
        {
            string url = GetAgenceUrl(requete);
            Model.Agence resultat = HttpUtils.GetJson<Model.Agence>(url, credential ?? _credential);
            return resultat;
        }


        #endregion

        #region Code facturation

        private const string urlPostCodesFacturation = "v1/codefacturation";

        public static string PostCodesFacturation(PostCodesFacturationRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostCodesFacturation, credential ?? _credential, requete);
            return result;
        }

        private const string urlGetCodesFacturation = "v1/codefacturation";

        /// <summary>
        /// Optional filters join the query only when set. The two boolean flags are sent only when
        /// true, so false and null are left out instead of being sent as false. Dates use the
        /// yyyy-MM-dd form.
        /// </summary>
        public static GetCodesFacturationReponse GetCodesFacturation(GetCodesFacturationRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString()
                .Add("indiceDepart", requete.IndiceDepart)
                .Add("maxResultats", requete.MaxResultats);

            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }
            // Comparing with == true lets a nullable flag count null and false alike, and both
            // skip the parameter.
            if (requete.RechercheAvancee == true)
            {
                queryString.Add("rechercheAvancee", requete.RechercheAvancee);
            }
            if (requete.CodeSpecialiteMedicale != null)
            {
                queryString.Add("codeSpecialiteMedicale", requete.CodeSpecialiteMedicale);
            }
            if (requete.NumeroEntente != null)
            {
                queryString.Add("numeroEntente", requete.NumeroEntente.ToString());
            }
            if (requete.LicenceProfessionnel != null)
            {
                queryString.Add("licenceProfessionnel", requete.LicenceProfessionnel);
            }
            if (requete.DateService != null)
            {
                queryString.Add("dateService", requete.DateService.Value.Format("yyyy-MM-dd"));
            }
            if (requete.DateNaissance != null)
            {
                queryString.Add("dateNaissance", requete.DateNaissance.Value.Format("yyyy-MM-dd"));
            }
            if (requete.StatutInscription != null)
            {
                queryString.Add("statutInscription", requete.StatutInscription);
            }

            if (requete.EstVulnerable)
            {
                queryString.Add("estVulnerable", requete.EstVulnerable);
            }

            string url = urlGetCodesFacturation + queryString;
            string resultatsJson = HttpUtils.GetJson(url, credential ?? _credential);
            GetCodesFacturationReponse resultat = JsonConvert.DeserializeObject<GetCodesFacturationReponse>(resultatsJson);
            // IndiceDepart on the reply is rewritten into the start index for the next page. For
            // example, a request starting at 100 that gets 25 codes back leaves 125. If
            // CodesFacturation is null, the value stays at 100, so the next request repeats the
            // same start.
            resultat.IndiceDepart = requete.IndiceDepart;
            if (resultat.CodesFacturation != null)
            {
                resultat.IndiceDepart = requete.IndiceDepart + resultat.CodesFacturation.Length;
            }
            return resultat;

        }

        #endregion

        #region Numero dent

        private const string urlPostNumerosDents = "v1/numerodent";
        /// <summary>
        /// Like the other reference-data posts below, this sends the whole request to a fixed route
        /// with no agency and returns the reply text as received.
        /// </summary>
        public static string PostNumerosDent(PostNumerosDentRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostNumerosDents, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Combinaisons surface/dent

        private const string urlPostCombinaisonSurfaceDent = "v1/combinaisonsurfacedent";

        /// <summary>
        /// Same pattern: the request object is the body, and the raw reply string is handed back to
        /// the caller.
        /// </summary>
        public static string PostCombinaisonsSurfaceDent(PostCombinaisonsSurfaceDentRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostCombinaisonSurfaceDent, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Type raisons traitement dentaire

        private const string urlPostTypeRaisonTraitementDentaire = "v1/typeraisontraitementdentaire";

        /// <summary>
        /// Posts the request unchanged to a fixed route and returns the raw text of the reply.
        /// </summary>
        public static string PostTypeRaisonsTraitementDentaire(PostTypeRaisonsTraitementDentaireRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostTypeRaisonTraitementDentaire, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Type sites traitement dentaire

        private const string urlPostTypeSiteTraitementDentaire = "v1/typesitetraitementdentaire";
        /// <summary>
        /// Posts the request unchanged to a fixed route and returns the raw text of the reply.
        /// </summary>
        public static string PostTypeSitesTraitementDentaire(PostTypeSitesTraitementDentaireRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostTypeSiteTraitementDentaire, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Diagnostics

        private const string urlPostDiagnostics = "v1/diagnostics";
        /// <summary>
        /// Posts the request unchanged to a fixed route and returns the raw text of the reply.
        /// </summary>
        public static string PostDiagnostics(PostDiagnosticsRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostDiagnostics, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region ElementContexte

        private const string urlPostElementsContexte = "v1/elementContexte";
        /// <summary>
        /// The POST and the GET below use the same route text; only the HTTP verb and the payload
        /// differ.
        /// </summary>
        public static string PostElementsContexte(PostElementsContexteRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostElementsContexte, credential ?? _credential, requete);
            return result;
        }

        private const string urlGetElementsContexte = "v1/elementContexte";
        /// <summary>
        /// typeFacture and niveau are always sent alongside the paging values. The remaining
        /// filters are optional and follow the same rules as GetCodesFacturation, dates included.
        /// </summary>
        public static GetElementsContexteReponse GetElementsContexte(GetElementsContexteRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString()
              .Add("indiceDepart", requete.IndiceDepart)
              .Add("maxResultats", requete.MaxResultats)
              .Add("typeFacture", requete.TypeFacture)
              .Add("niveau", requete.Niveau);

            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }
            if (requete.RechercheAvancee == true)
            {
                queryString.Add("rechercheAvancee", requete.RechercheAvancee);
            }
            if (requete.CodeSpecialiteMedicale != null)
            {
                queryString.Add("codeSpecialiteMedicale", requete.CodeSpecialiteMedicale);
            }
            if (requete.NumeroEntente != null)
            {
                queryString.Add("numeroEntente", requete.NumeroEntente.ToString());
            }
            if (requete.DateService != null)
            {
                queryString.Add("dateService", requete.DateService.Value.Format("yyyy-MM-dd"));
            }
            string url = urlGetElementsContexte + queryString;
            string resultatsJson = HttpUtils.GetJson(url, credential ?? _credential);
            GetElementsContexteReponse resultat = JsonConvert.DeserializeObject<GetElementsContexteReponse>(resultatsJson);
            // Same next-page arithmetic as the other paged lists: the start index plus the number
            // of elements received, or the unchanged start when the array is null.
            resultat.IndiceDepart = requete.IndiceDepart;
            if (resultat.ElementsContexte != null)
            {
                resultat.IndiceDepart = requete.IndiceDepart + resultat.ElementsContexte.Length;
            }
            return resultat;

        }

        #endregion

        #region Etats de compte

        private static readonly string urlEtatscompte = "v1/agences/{0}/etatscompte";
        /// <summary>
        /// The credential has no default here and is read directly, so passing null throws.
        /// GetEtatsCompte resolves the session fallback before calling this method. The licence
        /// filter goes out under the key "licence".
        /// </summary>
        public static string GetEtatsCompteUrl(GetEtatsCompteRequete requete, MoneoCredential credential)
        {
            QueryString queryString = new QueryString()
                .Add("indiceDepart", requete.IndiceDepart)
                .Add("maxResultats", requete.MaxResultats);

            if (requete.DateEtatCompte.HasValue)
            {
                queryString.Add("dateEtatCompte", requete.DateEtatCompte.Value.Format("yyyy-MM-dd"));
            }
            if (requete.LicenceProfessionnel != null)
            {
                queryString.Add("licence", requete.LicenceProfessionnel);
            }
            if (requete.NumeroCompteAdministratif.HasValue)
            {
                // On a nullable that has a value, ToString gives the plain number text, for
                // example 5 becomes "5".
                queryString.Add("numeroCompteAdministratif", requete.NumeroCompteAdministratif.ToString());
            }

            string url = string.Format(urlEtatscompte, credential.IdAgence) + queryString;
            return url;
        }
        public static GetEtatsCompteReponse GetEtatsCompte(GetEtatsCompteRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            // The credential resolved on the previous line supplies both the agency in the route
            // and the token sent with the request.
            string url = GetEtatsCompteUrl(requete, credential);
            GetEtatsCompteReponse etatCompte = HttpUtils.GetJson<GetEtatsCompteReponse>(url, credential);

            return etatCompte;
        }


        private static readonly string urlEtatscompteId = "v1/agences/{0}/etatscompte/{1}";
        /// <summary>
        /// IdExterne is preferred. When it is null, the numeric Id is used as text, so IdExterne
        /// null with Id 42 gives ".../etatscompte/42".
        /// </summary>
        public static string GetEtatCompteUrl(GetEtatCompteRequete requete, MoneoCredential credential)
        {
            string url = string.Format(urlEtatscompteId, credential.IdAgence, requete.IdExterne ?? requete.Id.ToString());
            return url;
        }

        /// <summary>
        /// Resolves the credential first, because GetEtatCompteUrl reads it without any fallback of
        /// its own.
        /// </summary>
        public static EtatCompte GetEtatCompte(GetEtatCompteRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetEtatCompteUrl(requete, credential);
            EtatCompte etatCompte = HttpUtils.GetJson<EtatCompte>(url, credential);

            return etatCompte;
        }


        #region postEtatCompteReception

        private static readonly string urlReceptions = "v1/agences/{0}/etatscompte/receptions";

        /// <summary>
        /// idAgenceReception is always sent. The test file name parameter is added only when it is
        /// non-empty, under the exact key shown. The outer route uses the caller's own agency.
        /// </summary>
        public static string PostEtatCompteReceptionUrl(PostEtatCompteReceptionRequete requete, MoneoCredential credential)
        {
            QueryString queryString = new QueryString()
                .Add("idAgenceReception", requete.IdAgenceReception);
            if (!string.IsNullOrEmpty(requete.PasserelleRamqNomFichierTest))
            {
                queryString = queryString.Add("PASSERELLE_RAMQ_NOM_FICHIER_TEST", requete.PasserelleRamqNomFichierTest);
            }
            string url = string.Format(urlReceptions, credential.IdAgence) + queryString;

            return url;
        }

        /// <summary>
        /// The credential parameter has no default, yet null is still accepted and replaced by the
        /// session credential. The POST carries no body, only the URL, and the reply text is
        /// returned.
        /// </summary>
        public static string PostEtatCompteReception(PostEtatCompteReceptionRequete requete, MoneoCredential credential)
        {
            credential = credential ?? _credential;
            string url = PostEtatCompteReceptionUrl(requete, credential);
            string result = HttpUtils.PostJson(url, credential);

            return result;
        }


        #endregion

        #endregion

        #region Factures

        private const string urlv1GetFacture = "v1/agences/{0}/factures/{1}";

        private const string urlv2GetFacture = "v2/agence/{0}/facture/{1}";

        /// <summary>
        /// Chooses the route by which identifier is present. A non-null Id selects the v1 route
        /// keyed by Id, even when IdExterne is also set. Otherwise the v2 route is keyed by
        /// IdExterne.
        /// </summary>
        public static string GetFactureUrl(GetFactureRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            if (requete.Id != null)
            {
                string url1 = string.Format(urlv1GetFacture, credential.IdAgence, requete.Id);
                return url1;
            }
            string url = string.Format(urlv2GetFacture, credential.IdAgence, requete.IdExterne);
            return url;
        }

        /// <summary>
        /// Shares GetFactureUrl with GetFactureV1, so the route depends only on which identifier
        /// the request holds. This method reads the reply into the current Facture model.
        /// </summary>
        public static Facture GetFacture(GetFactureRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetFactureUrl(requete, credential);
            Facture facture = HttpUtils.GetJson<Facture>(url, credential);
            return facture;
        }

        /// <summary>
        /// Same URL as GetFacture, but the reply is deserialized into the v1 Facture model. Which
        /// model fits depends on the route the identifiers select.
        /// </summary>
        public static DorleMex.Moneo.Commun.Model.v1.Facture GetFactureV1(GetFactureRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetFactureUrl(requete, credential);
            DorleMex.Moneo.Commun.Model.v1.Facture facture = HttpUtils.GetJson<DorleMex.Moneo.Commun.Model.v1.Facture>(url, credential);
            return facture;
        }


        private const string urlv1GetFactures = "v1/agences/{0}/factures";

        private const string urlv2GetFactures = "v2/agence/{0}/facture";

        /// <summary>
        /// Builds one filter set for both API versions, and only the route prefix changes. The
        /// start date is sent as yyyy-MM-dd, while the end date is widened to cover the whole final
        /// day. The licence filter uses the key "licence".
        /// </summary>
        public static string GetFacturesUrl(GetFacturesRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString()
                .Add("indiceDepart", requete.IndiceDepart)
                .Add("maxResultats", requete.MaxResultats);

            if (requete.DateSaisieDebutPeriode.HasValue)
            {
                queryString.Add("dateSaisieDebutPeriode", requete.DateSaisieDebutPeriode.Value.Format("yyyy-MM-dd"));
            }
            if (requete.DateSaisieFinPeriode.HasValue)
            {
                // Adding one day and then removing one tick moves a midnight value to the last
                // tick of that same day, so entries made at any time on the end date still fall
                // inside the period. The result is written with ToIsoDate, which keeps the time
                // part.
                queryString.Add("dateSaisieFinPeriode", requete.DateSaisieFinPeriode.Value.AddDays(1).AddTicks(-1).ToIsoDate());
            }
            if (requete.DateCoupure.HasValue)
            {
                queryString.Add("dateCoupure", requete.DateCoupure.Value.Format("yyyy-MM-dd"));
            }
            if (requete.LicenceProfessionnel != null)
            {
                queryString.Add("licence", requete.LicenceProfessionnel);
            }
            if (requete.NumeroCompteAdministratif != null)
            {
                queryString.Add("numeroCompteAdministratif", requete.NumeroCompteAdministratif);
            }
            if (requete.StatutRecevabilite != null)
            {
                queryString.Add("statutRecevabilite", requete.StatutRecevabilite);
            }
            if (requete.CodeMessageExplicatif != null)
            {
                queryString.Add("codeMessageExplicatif", requete.CodeMessageExplicatif);
            }
            if (requete.TrierPar != null)
            {
                queryString.Add("trierPar", requete.TrierPar);
            }
            if (requete.Ordre != null)
            {
                queryString.Add("ordre", requete.Ordre);
            }

            credential = credential ?? _credential;
            // Only the exact string "v1" picks the v1 route. Any other value, null included, falls
            // to the default v2 route, since a switch on a null string goes to default.
            switch (requete.versionApi)
            {
                case "v1":
                    return string.Format(urlv1GetFactures, credential.IdAgence) + queryString;
                default:
                    return string.Format(urlv2GetFactures, credential.IdAgence) + queryString;
            }

        }

        /// <summary>
        /// Reads the reply as text, deserializes it, then rewrites IndiceDepart as the next start
        /// index. For example, start 0 with 50 invoices gives 50, and a null Factures array leaves
        /// it at 0.
        /// </summary>
        public static GetFacturesReponse GetFactures(GetFacturesRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetFacturesUrl(requete, credential);
            string resultatsJson = HttpUtils.GetJson(url, credential);
            GetFacturesReponse resultat = JsonConvert.DeserializeObject<GetFacturesReponse>(resultatsJson);
            resultat.IndiceDepart = requete.IndiceDepart;
            if (resultat.Factures != null)
            {
                resultat.IndiceDepart = requete.IndiceDepart + resultat.Factures.Length;
            }
            return resultat;
        }

        private const string urlPostFactureConcilier = "v1/agences/{0}/factures/{1}/concilier";

        /// <summary>
        /// The invoice's IdExterne fills the route, and the whole request is the body. The reply
        /// text is not read: the method returns true once PostJson returns.
        /// </summary>
        public static Boolean PostFactureConcilier(PostFactureConcilierRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostFactureConcilier, credential.IdAgence, requete.IdExterne);
            string result = HttpUtils.PostJson(url, credential ?? _credential, requete);
            return true;
        }

        private const string urlv1GetFacturesRevisions = "v1/agences/{0}/factures/{1}/revisions/{2}";
        private const string urlPostFactureConcilierNonRecevable = "v2/agence/{0}/facture/{1}/concilier/nonRecevable";

        /// <summary>
        /// Uses the v2 route with the caller's agency and the invoice IdExterne. The request is
        /// posted whole, and the reply is deserialized into the updated Facture.
        /// </summary>
        public static Facture PostFactureConcilierNonRecevable(PostFactureConcilierNonRecevableRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostFactureConcilierNonRecevable, credential.IdAgence, requete.IdExterne);
            Facture facture = HttpUtils.PostJson<Facture>(url, credential ?? _credential, requete);

            return facture;
        }

        #endregion

        #region Hospitalisations

        /// <summary>
        /// The POST and PUT routes have identical text; only the HTTP verb tells creation from
        /// update apart.
        /// </summary>
        private const string urlPostHospitalisation = "v2/agence/{0}/prefacture/hospitalisation";
        private const string urlPutHospitalisation = "v2/agence/{0}/prefacture/hospitalisation";

        /// <summary>
        /// The agency in the route comes from requete.IdAgence, not from the credential. Only the
        /// Hospitalisation part is posted, and the reply text is deserialized into a
        /// Hospitalisation.
        /// </summary>
        public static Hospitalisation PostHospitalisation(PostHospitalisationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlPostHospitalisation, requete.IdAgence);

            string result = HttpUtils.PostJson(url, credential ?? _credential, requete.Hospitalisation);
            Model.Hospitalisation hospitalisation = JsonConvert.DeserializeObject<Model.Hospitalisation>(result);

            return hospitalisation;
        }

        /// <summary>
        /// Passes null as the last argument to PutJson. It returns true once the call comes back,
        /// without reading any reply.
        /// </summary>
        public static bool PutHospitalisation(PutHospitalisationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlPutHospitalisation, requete.IdAgence);

            HttpUtils.PutJson(url, credential ?? _credential, requete.Hospitalisation, null);

            return true;
        }

        /// <summary>
        /// Builds the query by hand rather than with QueryString. Each set filter becomes
        /// name=value, the pairs are joined with "&amp;", and values are appended as they are. A
        /// "?" is always appended, so a request with no filters ends in a bare "?". The route text
        /// is the same as urlGetHospitalisation.
        /// </summary>
        public static string GetHospitalisationsUrl(GetHospitalisationsRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;

            var parameters = new List<string>();
            if (!string.IsNullOrEmpty(requete.Licence)) { parameters.Add("licence=" + requete.Licence); }
            // The date goes out as its default ToString text, not through the yyyy-MM-dd or ISO
            // helpers used elsewhere.
            if (requete.DateHospitalisation != null) { parameters.Add("dateHospitalisation=" + requete.DateHospitalisation.ToString()); }
            if (!string.IsNullOrEmpty(requete.CodeLieuPratique)) { parameters.Add("codeLieuPratique=" + requete.CodeLieuPratique); }

            var url = string.Format(urlPostHospitalisation, credential.IdAgence) + "?" + string.Join("&", parameters);

            return url;
        }

        /// <summary>
        /// Resolves the credential first so the URL builder and the HTTP call share it. The reply
        /// is read as a JSON list of hospitalisations.
        /// </summary>
        public static List<Model.Hospitalisation> GetHospitalisations(GetHospitalisationsRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetHospitalisationsUrl(requete, credential);
            List<Model.Hospitalisation> hospitalisations = HttpUtils.GetJson<List<Model.Hospitalisation>>(url, credential);
            return hospitalisations;
        }

        /// <summary>
        /// The licence is always sent. The start and end dates are added only when present, in ISO
        /// form. The agency comes from the request. The reply describes a hospitalisation prepared
        /// by the server and is deserialized from its text.
        /// </summary>
        public static Model.Hospitalisation GetPreparerHospitalisation(GetPreparerHospitalisationRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString()
                .Add("licence", requete.LicenceProfessionnel);

            if (requete.DateDebut.HasValue) queryString.Add("dateDebut", requete.DateDebut.ToIsoDate());

            if (requete.DateFin.HasValue) queryString.Add("dateFin", requete.DateFin.ToIsoDate());

            string url = string.Format(urlGetPreparerHospitalisation, requete.IdAgence) + queryString;

            string result = HttpUtils.GetJson(url, credential ?? _credential);

            Model.Hospitalisation hospitalisation = JsonConvert.DeserializeObject<Model.Hospitalisation>(result);

            return hospitalisation;
        }

        public static string GetHospitalisationUrl(GetHospitalisationRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            // The hospitalisation's IdExterne fills the second placeholder, after the credential's
            // agency.
            return string.Format(urlGetHospitalisationId, credential.IdAgence, requete.IdExterne);
        }

        /// <summary>
        /// Resolves the credential once and uses it both for the URL and for the GET, which reads
        /// the reply as a Hospitalisation.
        /// </summary>
        public static Model.Hospitalisation GetHospitalisation(GetHospitalisationRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = GetHospitalisationUrl(requete, credential);
            Model.Hospitalisation hospitalisation = HttpUtils.GetJson<Hospitalisation>(url, credential);
            return hospitalisation;
        }

        #endregion

        #region Lieu de dispensation

        private const string urlPostLieuxDispensations = "v1/lieuxdispensation";
        /// <summary>
        /// Posts the whole request to a fixed route and returns the raw reply text.
        /// </summary>
        public static string PostLieuxDispensation(PostLieuxDispensationRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostLieuxDispensations, credential ?? _credential, requete);
            return result;
        }

        #region Profilfacturationlieudispensations

        private static readonly string urlProfilFacturationLieuDispensationPost = "v1/agences/{0}/lieudispensation/profilsfacturation";
        /// <summary>
        /// The agency comes from the request. Only the profile object is posted, and the reply is
        /// read back as a ProfilFacturationLieuDispensation.
        /// </summary>
        public static ProfilFacturationLieuDispensation PostProfilFacturationLieuDispensation(PostProfilFacturationLieuDispensationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlProfilFacturationLieuDispensationPost, requete.IdAgence);
            ProfilFacturationLieuDispensation resultat = HttpUtils.PostJson<ProfilFacturationLieuDispensation>(url, credential ?? _credential, requete.ProfilFacturationLieuDispensation);
            return resultat;
        }

        private static readonly string urlProfilFacturationLieuDispensationPut = "v1/agences/{0}/lieudispensation/profilsfacturation";
        /// <summary>
        /// Same route as the POST, sending the same payload with the PUT verb, and the reply is
        /// read as the updated profile.
        /// </summary>
        public static ProfilFacturationLieuDispensation PutProfilFacturationLieuDispensation(PutProfilFacturationLieuDispensationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlProfilFacturationLieuDispensationPut, requete.IdAgence);
            ProfilFacturationLieuDispensation resultat = HttpUtils.PutJson<ProfilFacturationLieuDispensation>(url, credential ?? _credential, requete.ProfilFacturationLieuDispensation);
            return resultat;
        }

        private static readonly string urlProfilFacturationLieuDispensationIdExterne = "v1/agences/{0}/lieudispensation/profilsfacturation/{1}";
        /// <summary>
        /// The agency and the profile IdExterne both come from the request. The DELETE reply text
        /// is returned as received.
        /// </summary>
        public static string DeleteProfilFacturationLieuDispensation(DeleteProfilFacturationLieuDispensationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlProfilFacturationLieuDispensationIdExterne, requete.IdAgence, requete.IdExterne);
            string result = HttpUtils.Delete(url, credential ?? _credential);
            return result;
        }

        /// <summary>
        /// Needs no credential because both route values come from the request.
        /// GetProfilFacturationLieuDispensation reuses this builder.
        /// </summary>
        public static string GetProfilFacturationLieuDispensationByIdUrl(GetProfilFacturationLieuDispensationRequete requete)
        {
            string url = string.Format(urlProfilFacturationLieuDispensationIdExterne, requete.IdAgence, requete.IdExterne);
            return url;
        }

        public static ProfilFacturationLieuDispensation GetProfilFacturationLieuDispensation(GetProfilFacturationLieuDispensationRequete requete, MoneoCredential credential = null)
        {
            // Builds the URL from the request, then fetches it with the given credential or the
            // session one.
            string url = GetProfilFacturationLieuDispensationByIdUrl(requete);
            ProfilFacturationLieuDispensation resultat = HttpUtils.GetJson<ProfilFacturationLieuDispensation>(url, credential ?? _credential);
            return resultat;
        }

        #endregion

        /// <summary>
        /// These templates serve the hospitalisation methods above. Being const, they can be
        /// declared after their first use.
        /// </summary>
        private const string urlGetPreparerHospitalisation = "v2/agence/{0}/prefacture/hospitalisation/preparer";
        private const string urlGetHospitalisation = "v2/agence/{0}/prefacture/hospitalisation";
        private const string urlGetHospitalisationId = "v2/agence/{0}/prefacture/hospitalisation/{1}";

        private const string urlPostLieuDispensationPrefere = "v2/agence/{0}/lieuDispensation/prefere";
        /// <summary>
        /// The LieuDispensationPrefere object itself is the body, and the reply is read back as the
        /// same type. The route uses the credential's agency.
        /// </summary>
        public static LieuDispensationPrefere PostLieuDispensationPrefere(LieuDispensationPrefere requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostLieuDispensationPrefere, credential.IdAgence);
            LieuDispensationPrefere resultat = HttpUtils.PostJson<LieuDispensationPrefere>(url, credential, requete);
            return resultat;
        }

        #endregion

        #region Message explicatif

        private const string urlPostMessagesExplicatif = "v2/messageexplicatif";
        /// <summary>
        /// Posts the request unchanged to a fixed route and returns the reply text.
        /// </summary>
        public static string PostMessagesExplicatif(PostMessagesExplicatifRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostMessagesExplicatif, credential ?? _credential, requete);
            return result;
        }

        private const string urlPostMessagesExplicatifsMOD = "v1/messagesexplicatifmod";
        /// <summary>
        /// Same pattern on a v1 route: the request is the body and the raw reply is returned.
        /// </summary>
        public static string PostMessagesExplicatifMOD(PostMessagesExplicatifMODRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostMessagesExplicatifsMOD, credential ?? _credential, requete);
            return result;
        }

        #endregion


        #region Authentification

        /// <summary>
        /// session Moneo
        /// </summary>
        static MoneoCredential _credential { get; set; }

        /// <summary>
        /// A single logger for the class, used when authentication returns no token.
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(typeof(Moneo));
        /// <summary>
        /// Set only by OuvertureDeSession and InitialiserSession: true after they store a
        /// credential, false after they catch a failure.
        /// </summary>
        static bool _isInit = false;

        /// <summary>
        /// route de l'authentification
        /// </summary>
        private const string urlAuthentification = @"/v1/securite/authentification";


        /// <summary>
        /// session Moneo intialisé
        /// </summary>
        public static bool IsInit { get => _isInit; }


        /// <summary>
        /// token de session
        /// </summary>
        public static string Token
        {
            // Reads the session credential directly, so it throws NullReferenceException when no
            // session has been opened.
            get => _credential.Token;
        }


        /// <summary>
        /// Ouverture de la session Moneo
        /// </summary>
        /// <param name="username">compte</param>
        /// <param name="password">mot de passe</param>
        /// <param name="idAgence">No de l'agence</param>
        public static bool OuvertureDeSession(string username, string password, string idAgence)
        {
            // Only the first successful call authenticates. Once _credential is set, later calls
            // skip the login and return the current _isInit, even if they pass another agency or
            // user.
            if (_credential == null)
            {
                try
                {
                    // GetAuthentification may hand back a cached credential instead of logging in
                    // again.
                    _credential = GetAuthentification(idAgence, username, password);
                    _isInit = true;
                }
                catch (Exception ex)
                {
                    _isInit = false;
                    // On failure _credential stays null, so the next call tries again. The
                    // original error is kept as the inner exception.
                    throw new Exception("Erreur lors de l'ouverture de session Moneo.", ex);
                }
            }
            return _isInit;
        }


        /// <summary>
        /// Recupere l'authentification de moneo, Utilisation du cache avec expiration par defaut a 7 heures
        /// </summary>
        /// <param name="idAgence"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public static MoneoCredential GetAuthentification(string idAgence, string username, string password)
        {

            // The cache lookup, the login and the cache insert all run under one lock. Two threads
            // asking for the same agency and user therefore do not both post credentials. Because
            // the network call is inside the lock, every login in the process runs one after
            // another.
            lock (_credentialLockObject)
            {
                // The cache key is the agency followed directly by the username, so agency "12"
                // and user "abc" give "12abc".
                MoneoCredential credential = CacheUtil.Get<MoneoCredential>(idAgence + username);
                if (credential != null) return credential;

                Model.Authentification requetes = new Model.Authentification()
                {
                    agency = idAgence,
                    username = username,
                    password = password
                };

                credential = new MoneoCredential();
                credential.IdAgence = idAgence;
                credential.Username = username;
                credential.Password = password;

                // No credential is passed, because no token exists yet. The reply text of the
                // authentication POST is stored as the token.
                credential.Token = HttpUtils.PostJson(urlAuthentification, null, requetes);

                // A missing token is only logged. The credential is still cached and returned,
                // with a null token, for the full expiry.
                if (credential.Token == null)
                {
                    _log.Error("Moneo: Get_authentification: " + username + " agence: " + idAgence);
                }

                // Absolute expiry: the entry is dropped seven hours after it is created, however
                // often it is used. The next call after that logs in again.
                CacheUtil.Add(credential, idAgence + username, new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddHours(7) });

                return credential;
            }
        }

        /// <summary>
        /// Recupere l'authentification de moneo, Utilisation du cache avec expiration par defaut a 7 heures
        /// </summary>
        /// <param name="idAgence"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="token"></param>
        public static MoneoCredential GetAuthentification(string idAgence, string username, string password, string token)
        {
            // Stores the given token without any server call, under the same cache key as the
            // other overload. Whichever overload fills a key first wins until it expires. If a
            // credential is already cached, the token passed here is ignored.
            lock (_credentialLockObject)
            {
                MoneoCredential credential = CacheUtil.Get<MoneoCredential>(idAgence + username);
                if (credential != null) return credential;

                credential = new MoneoCredential();
                credential.IdAgence = idAgence;
                credential.Username = username;
                credential.Password = password;
                credential.Token = token;

                CacheUtil.Add(credential, idAgence + username, new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddHours(7) });

                return credential;
            }

        }

        /// <summary>
        /// Initialiser une session a partir d'un token recu
        /// </summary>
        public static bool InitialiserSession(string username, string password, string idAgence, string token)
        {
            // Same guard as OuvertureDeSession: once a session credential exists, the arguments
            // are ignored and no new credential is stored.
            if (_credential == null)
            {
                try
                {
                    // Goes through the token overload, so the token received is stored as it is,
                    // unless a credential is already cached for this agency and user.
                    _credential = GetAuthentification(idAgence, username, password, token);
                    _isInit = true;
                }
                catch (Exception ex)
                {
                    _isInit = false;
                    throw new Exception("Erreur lors de l'initilisation de la session Moneo.", ex);
                }
            }
            return _isInit;
        }

        #endregion

        #region Professionnel referants

        private const string urlPostProfessionnelReferants = "v1/professionnel/referant";
        /// <summary>
        /// Posts the whole request to a fixed route and returns the raw reply text.
        /// </summary>
        public static string PostProfessionnelsReferant(PostProfessionnelsReferantRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostProfessionnelReferants, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Departement

        private const string urlPostDepartement = "v2/agence/{0}/departement";
        private const string urlPutDepartement = "v2/agence/{0}/departement";
        private const string urlGetDepartements = "v2/agence/{0}/departement";
        private const string urlGetDepartement = "v2/agence/{0}/departement/{1}";
        private const string urlDeleteDepartement = "v2/agence/{0}/departement/{1}";

        /// <summary>
        /// All five department routes start with the credential's agency. Only requete.Departement
        /// is posted, and the reply is read as a Departement.
        /// </summary>
        public static Model.Departement PostDepartement(PostDepartementRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostDepartement, credential.IdAgence);

            Model.Departement departement = HttpUtils.PostJson<Model.Departement>(url, credential, requete.Departement);

            return departement;
        }

        /// <summary>
        /// Takes the same request type as PostDepartement and sends its Departement with PUT to the
        /// same route text.
        /// </summary>
        public static Model.Departement PutDepartement(PostDepartementRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPutDepartement, credential.IdAgence);

            Model.Departement departement = HttpUtils.PutJson<Model.Departement>(url, credential, requete.Departement);

            return departement;
        }

        /// <summary>
        /// The search text is sent only when it is not null. The paged reply is then given the next
        /// start index, the request start plus the number of departments received.
        /// </summary>
        public static GetDepartementReponse GetDepartements(GetDepartementsRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;

            QueryString queryString = new QueryString()
                .Add("indiceDepart", requete.IndiceDepart)
                .Add("maxResultats", requete.MaxResultats);

            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }

            string url = string.Format(urlGetDepartements, credential.IdAgence) + queryString;

            GetDepartementReponse resultat = HttpUtils.GetJson<GetDepartementReponse>(url, credential);

            resultat.IndiceDepart = requete.IndiceDepart;
            if (resultat.Departements != null)
            {
                resultat.IndiceDepart = requete.IndiceDepart + resultat.Departements.Length;
            }
            return resultat;
        }

        /// <summary>
        /// Gets one department by IdExterne within the credential's agency.
        /// </summary>
        public static Model.Departement GetDepartement(GetDepartementRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlGetDepartement, credential.IdAgence, requete.IdExterne);

            Model.Departement departement = HttpUtils.GetJson<Model.Departement>(url, credential);

            return departement;
        }

        /// <summary>
        /// Takes the read request type and uses its IdExterne. The DELETE reply text is returned as
        /// received.
        /// </summary>
        public static string DeleteDepartement(GetDepartementRequete requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlDeleteDepartement, credential.IdAgence, requete.IdExterne);

            string departement = HttpUtils.Delete(url, credential);

            return departement;
        }

        #endregion

        #region Secteur activite

        private const string urlPostSecteurActivitePrefere = "v2/agence/{0}/secteuractivite/prefere";
        /// <summary>
        /// The preference object is the body, and the reply is read back as the same type. The
        /// route uses the credential's agency.
        /// </summary>
        public static Model.SecteurActivitePrefere PostSecteurActivitePrefere(Model.SecteurActivitePrefere requete, MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlPostSecteurActivitePrefere, credential.IdAgence);
            Model.SecteurActivitePrefere resultat = HttpUtils.PostJson<Model.SecteurActivitePrefere>(url, credential, requete);
            return resultat;
        }

        private const string urlPostSecteursActivite = "v2/secteuractivite";
        /// <summary>
        /// Posts the whole request to a fixed route and returns the raw reply text.
        /// </summary>
        public static string PostSecteursActivite(PostSecteursActiviteRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostSecteursActivite, credential ?? _credential, requete);
            return result;
        }

        private const string urlGetSecteursActivite = "v2/secteuractivite";
        /// <summary>
        /// Works like GetCodesFacturation: optional filters, a fixed route with no agency, and
        /// IndiceDepart rewritten to the request start plus the number of sectors received.
        /// </summary>
        public static GetSecteursActiviteReponse GetSecteursActivite(GetSecteursActiviteRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString()
                              .Add("indiceDepart", requete.IndiceDepart)
                              .Add("maxResultats", requete.MaxResultats);

            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }

            if (requete.NumeroEntente != null)
            {
                queryString.Add("numeroEntente", requete.NumeroEntente.ToString());
            }

            string url = urlGetSecteursActivite + queryString;
            string resultatsJson = HttpUtils.GetJson(url, credential ?? _credential);
            GetSecteursActiviteReponse resultat = JsonConvert.DeserializeObject<GetSecteursActiviteReponse>(resultatsJson);
            resultat.IndiceDepart = requete.IndiceDepart;
            if (resultat.SecteursActivite != null)
            {
                resultat.IndiceDepart = requete.IndiceDepart + resultat.SecteursActivite.Length;
            }
            return resultat;
        }

        #endregion

        #region Secteur dispensation

        private const string urlPostSecteursDispensation = "v2/secteurdispensation";
        /// <summary>
        /// Posts the whole request to a fixed route and returns the raw reply text.
        /// </summary>
        public static string PostSecteursDispensation(PostSecteursDispensationRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PostJson(urlPostSecteursDispensation, credential ?? _credential, requete);
            return result;
        }

        #endregion

        #region Specialites médicale

        private const string urlGetSpecialitesMedicale = "v1/specialitesmedicales";
        /// <summary>
        /// Not paged. The query is empty when neither filter is set. The reply is a bare JSON array
        /// wrapped in a fresh response object.
        /// </summary>
        public static GetSpecialitesMedicaleReponse GetSpecialitesMedicale(GetSpecialitesMedicaleRequete requete, MoneoCredential credential = null)
        {
            QueryString queryString = new QueryString();
            if (requete.TexteRecherche != null)
            {
                queryString.Add("texteRecherche", requete.TexteRecherche);
            }

            if (requete.NumeroEntente != null)
            {
                queryString.Add("numeroEntente", requete.NumeroEntente.ToString());
            }

            string url = urlGetSpecialitesMedicale + queryString;
            string resultatsJson = HttpUtils.GetJson(url, credential ?? _credential);
            SpecialiteMedicale[] resultat = JsonConvert.DeserializeObject<SpecialiteMedicale[]>(resultatsJson);
            GetSpecialitesMedicaleReponse reponse = new GetSpecialitesMedicaleReponse { SpecialitesMedicale = resultat };
            return reponse;
        }

        #endregion

        #region Systeme

        private const string urlGetSystemeParametre = "v2/agence/{0}/systeme/parametre";
        /// <summary>
        /// Takes no request, only a credential, whose agency chooses which parameters are read.
        /// </summary>
        public static GetSystemeParametreReponse GetSystemeParametre(MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string url = string.Format(urlGetSystemeParametre, credential.IdAgence);
            string resultatsJson = HttpUtils.GetJson(url, credential);
            GetSystemeParametreReponse resultat = JsonConvert.DeserializeObject<GetSystemeParametreReponse>(resultatsJson);
            return resultat;
        }

        private const string urlGetStatutSysteme = "v2/systeme/statut";
        /// <summary>
        /// The route has no agency segment, but the credential is still resolved and sent with the
        /// GET.
        /// </summary>
        public static GetStatutSystemeReponse GetStatutSysteme(MoneoCredential credential = null)
        {
            credential = credential ?? _credential;
            string resultatsJson = HttpUtils.GetJson(urlGetStatutSysteme, credential);
            GetStatutSystemeReponse resultat = JsonConvert.DeserializeObject<GetStatutSystemeReponse>(resultatsJson);

            return resultat;
        }

        #endregion

        #region Inspecteur

        /// <summary>
        /// The caller supplies both the base address and the route, so this can check any host. The
        /// credential is passed through as given, with no fallback to the session, and the cookies
        /// are forwarded to HttpUtils.
        /// </summary>
        public static GetImAliveReponse GetImAlive(Uri baseAddress, string url, MoneoCredential credential = null, CookieCollection cookies = null)
        {
            ImAlive resultat = HttpUtils.GetJson<ImAlive>(url, credential, baseAddress, cookies: cookies);

            GetImAliveReponse reponse = new GetImAliveReponse
            {
                Resultat = resultat
            };
            return reponse;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Public constants, so other code can build validation URLs too. Several routes share the
        /// same text and differ only by HTTP verb.
        /// </summary>
        public const string urlPostValidation = "v2/validation";
        public const string urlPostValidations = "v2/validation/lot";
        public const string urlPostPublier = "v2/validation/version/publier";
        public const string urlPostAnnuler = "v2/validation/version/annuler";
        public const string urlGetTypesValidation = "v2/validation/type";
        public const string urlGetTypeValidation = "v2/validation/type/{0}";
        public const string urlGetValidations = "v2/validation";
        public const string urlGetValidation = "v2/validation/{0}";
        public const string urlGetVersion = "v2/validation/version";
        public const string urlGetValidationsProchaineVersion = "v2/validation/version/prochaine";
        public const string urlGetValidationsVersionCourante = "v2/validation/version/courante";
        public const string urlPutValidation = "v2/validation";
        public const string urlPutTypeValidation = "v2/validation/type";
        public const string urlDeleteValidation = "v2/validation/{0}";

        /// <summary>
        /// Always uses the session credential; there is no parameter to override it. The batch
        /// reply is a JSON array, turned into a list.
        /// </summary>
        public static List<Validation> PostValidations(PostValidationLotRequete requete)
        {
            string result = HttpUtils.PostJson(urlPostValidations, _credential, requete.validations);
            var validations = JsonConvert.DeserializeObject<Validation[]>(result);
            return validations.ToList();
        }

        /// <summary>
        /// Posts a single validation with the session credential and reads the created Validation
        /// from the reply text.
        /// </summary>
        public static Validation PostValidation(PostValidationRequete requete)
        {
            string result = HttpUtils.PostJson(urlPostValidation, _credential, requete.validation);
            var validation = JsonConvert.DeserializeObject<Validation>(result);

            return validation;
        }

        /// <summary>
        /// Sends no body, only the session credential, and returns the reply text. PostAnnuler
        /// below works the same way on its own route.
        /// </summary>
        public static string PostPublier()
        {
            string result = HttpUtils.PostJson(urlPostPublier, _credential);
            return result;
        }

        public static string PostAnnuler()
        {
            string result = HttpUtils.PostJson(urlPostAnnuler, _credential);
            return result;
        }

        /// <summary>
        /// The validation object is the body. The reply text is deserialized into the resulting
        /// Validation.
        /// </summary>
        public static Validation PutValidation(PutValidationRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PutJson(urlPutValidation, credential ?? _credential, requete.validation);
            var validation = JsonConvert.DeserializeObject<Validation>(result);

            return validation;
        }

        /// <summary>
        /// Puts the type object and reads the reply back as a TypeValidation.
        /// </summary>
        public static TypeValidation PutTypeValidation(PutTypeValidationRequete requete, MoneoCredential credential = null)
        {
            string result = HttpUtils.PutJson(urlPutTypeValidation, credential ?? _credential, requete.typeValidation);
            var typeValidation = JsonConvert.DeserializeObject<TypeValidation>(result);

            return typeValidation;
        }

        /// <summary>
        /// version and complet are always placed in the query. expandExclusions is added only when
        /// true. If the reply deserializes to null, AddRange throws ArgumentNullException.
        /// </summary>
        public static List<TypeValidation> GetTypesValidation(GetTypeValidationsRequete requete, MoneoCredential credential = null)
        {
            var result = new List<TypeValidation>();
            var queryString = new QueryString
            {
                { "version", requete.Version },
                { "complet", requete.Complet }
            };
            if (requete.ExpandExclusions)
                queryString.Add("expandExclusions", requete.ExpandExclusions);

            string url = urlGetTypesValidation + queryString;
            string jsonResult = HttpUtils.GetJson(url, credential ?? _credential);
            var validations = JsonConvert.DeserializeObject<TypeValidation[]>(jsonResult);

            result.AddRange(validations);

            return result;
        }

        /// <summary>
        /// Uses the same query rules as GetTypesValidation, with the IdExterne filling the route.
        /// </summary>
        public static TypeValidation GetTypeValidation(GetTypeValidationRequete requete, MoneoCredential credential = null)
        {
            var queryString = new QueryString
            {
                { "version", requete.Version },
                { "complet", requete.Complet }
            };
            if (requete.ExpandExclusions)
                queryString.Add("expandExclusions", requete.ExpandExclusions);

            string url = string.Format(urlGetTypeValidation, requete.IdExterne) + queryString;
            string result = HttpUtils.GetJson(url, credential ?? _credential);
            var typeValidation = JsonConvert.DeserializeObject<TypeValidation>(result);

            return typeValidation;
        }

        /// <summary>
        /// The IdExterne fills the route, and the reply is read as a single Validation.
        /// </summary>
        public static Validation GetValidation(GetValidationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlGetValidation, requete.IdExterne);
            string result = HttpUtils.GetJson(url, credential ?? _credential);
            var validation = JsonConvert.DeserializeObject<Validation>(result);

            return validation;
        }

        /// <summary>
        /// Only version is always sent. The boolean filters appear only when true, and the nullable
        /// ones only when set.
        /// </summary>
        public static List<Validation> GetValidations(GetValidationsRequete requete, MoneoCredential credential = null)
        {
            var result = new List<Validation>();
            var queryString = new QueryString {
                { "version", requete.Version } };

            if (requete.Complet)
                queryString.Add("complet", requete.Complet);
            if (requete.ExpandCodesAbreges)
                queryString.Add("expandCodesAbreges", requete.ExpandCodesAbreges);
            if (requete.Type != null)
                queryString.Add("type", requete.Type);
            if (requete.Numero != null)
                queryString.Add("numero", requete.Numero);
            if (requete.TexteRecherche != null)
                queryString.Add("texteRecherche", requete.TexteRecherche);
            if (requete.NumeroEntente.HasValue)
                queryString.Add("numeroEntente", requete.NumeroEntente.Value);
            if (requete.CodeFacturation.HasValue)
                queryString.Add("codeFacturation", requete.CodeFacturation.Value);
            if (requete.CodeElementContexte.HasValue)
                queryString.Add("codeElementContexte", requete.CodeElementContexte.Value);

            // Hands paging to HttpUtils.GetPagingJson with a page size of 500. The callback adds
            // each page's validations to the shared list and returns that page's
            // AutresResultatsDisponibles flag to the helper. The list is returned after
            // GetPagingJson comes back.
            HttpUtils.GetPagingJson(urlGetValidations, credential ?? _credential, queryString,
                500, data =>
                {
                    var validations = JsonConvert.DeserializeObject<GetValidationsReponse>(data);
                    result.AddRange(validations.Validations);
                    return validations.AutresResultatsDisponibles;
                });

            return result;
        }
        
        /// <summary>
        /// Unlike GetValidations, complet and version are always placed in the query, even when
        /// version is null. Pages come back through the same callback pattern, gathered into one
        /// list.
        /// </summary>
        public static List<Validation> GetValidationsVersionCourante(long? version = null, bool complet = false, MoneoCredential credential = null)
        {
            var result = new List<Validation>();
            var queryString = new QueryString
            {
                { "complet", complet },
                { "version", version }
            };

            HttpUtils.GetPagingJson(urlGetValidationsVersionCourante, credential ?? _credential, queryString,
                500, data =>
                {
                    var validations = JsonConvert.DeserializeObject<GetValidationsReponse>(data);
                    result.AddRange(validations.Validations);
                    return validations.AutresResultatsDisponibles;
                });

            return result;
        }

        /// <summary>
        /// Reads the validation version information from a fixed route.
        /// </summary>
        public static ValidationVersion GetVersion(MoneoCredential credential = null)
        {
            string result = HttpUtils.GetJson(urlGetVersion, credential ?? _credential);
            var typeValidation = JsonConvert.DeserializeObject<ValidationVersion>(result);

            return typeValidation;
        }

        /// <summary>
        /// The IdExterne fills the route, and the DELETE reply text is returned as received.
        /// </summary>
        public static string DeleteValidation(DeleteValidationRequete requete, MoneoCredential credential = null)
        {
            string url = string.Format(urlDeleteValidation, requete.IdExterne);
            return HttpUtils.Delete(url, credential ?? _credential);
        }

        #endregion

        /// <summary>
        /// Both GetAuthentification overloads lock on this object. It is set up with the class's
        /// other static fields before any method runs, so declaring it last is harmless.
        /// </summary>
        private static readonly object _credentialLockObject = new object();
    }

   
}
