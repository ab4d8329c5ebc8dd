/*
 * Wraps calls to the Moneo web API behind static methods that build a route for the agency, attach
 * a MoneoCredential carrying a token and hand the request to HttpUtils. Tokens are cached per
 * agency, user name and password in _jetons under a lock; Jeton fills the cache by posting to the
 * authentication route, and Appel turns HTTP and connection failures into a result object and
 * drops a token the server rejected with 401. Each method taking moneoPassword gets its token
 * itself, through GetToken<T> or straight from Jeton, while methods taking token use the one the
 * caller gives. SetMoneoServiceUserNameType and ResetToken change the shared state used by every
 * later call.
 */
namespace Dorlemex.MoneoUtilities.ComLibrary.DataSource
{
    using DorleMex.Moneo.Commun.Utils.Http;
    using DorleMex.Moneo.Commun.Utils.Securite;
    using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;

    /// <summary>
    /// Appels à l'API web Moneo (base : appSettings urlMoneo_ServiceDemande) pour MoneoUtilities
    /// </summary>
    public static partial class Moneo
    {
        #region Jeton

        /// <summary>
        /// route de l'authentification
        /// </summary>
        private const string urlAuthentification = @"/v1/securite/authentification";

        /// <summary>
        /// Jeton de session par agence, nom d'utilisateur et mot de passe
        /// </summary>
        private static readonly Dictionary<Tuple<string, string, string>, string> _jetons = new Dictionary<Tuple<string, string, string>, string>();

        /// <summary>
        /// Dernier nom d'utilisateur donné par agence (pour les appels sans nom d'utilisateur)
        /// </summary>
        private static readonly Dictionary<string, string> _nomsUtilisateur = new Dictionary<string, string>();

        /// <summary>
        /// When true, calls made without a user name log in as svcmediram-{idAgence} even if a user
        /// name was remembered for that agency.
        /// </summary>
        private static bool _isAzureUserName;

        /// <summary>
        /// Message retourné dans ResultatErreur quand le serveur Moneo ne peut être joint
        /// </summary>
        public static string MessageMoneoNonDisponible { get; set; } = "Le service Moneo n'est pas disponible.";

        /// <summary>
        /// Le compte de service est-il le compte Azure (svcmediram-{idAgence}) ?
        /// </summary>
        public static void SetMoneoServiceUserNameType(bool isAzureUserName)
        {
            // Takes effect on the next Jeton call; tokens already cached under another user name
            // stay in the cache.
            _isAzureUserName = isAzureUserName;
        }

        /// <summary>
        /// Oublie les jetons obtenus
        /// </summary>
        public static void ResetToken()
        {
            // Only tokens are cleared; the remembered user names in _nomsUtilisateur stay, so the
            // next call without a user name logs in again as the same user.
            lock (_jetons) _jetons.Clear();
        }

        /// <summary>
        /// Jeton de l'agence (valeur de l'entête Authorization); vide si l'authentification échoue ou si Moneo ne répond pas
        /// </summary>
        public static string GetToken(string idAgence, string moneoPassword, string userName)
        {
            // Only HttpException and the connection failures recognised by EstInjoignable become
            // an empty string; any other exception from Jeton reaches the caller.
            try
            {
                return Jeton(idAgence, moneoPassword, userName);
            }
            catch (Exception ex) when (ex is HttpException || EstInjoignable(ex))
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Jeton gardé pour l'agence, l'utilisateur et le mot de passe, sinon ouverture de session. Sans nom d'utilisateur : le compte de service
        /// Azure (svcmediram-{idAgence}), ou le dernier utilisateur donné pour l'agence.
        /// </summary>
        private static string Jeton(string idAgence, string moneoPassword, string userName)
        {
            // The lock covers the user-name lookup, the cache check and the authentication post,
            // so concurrent callers for one key wait and then find the cached token instead of
            // logging in twice, but every token request also waits while any login is running.
            lock (_jetons)
            {
                // A given user name is remembered for the agency; an empty or null one becomes the
                // service account when _isAzureUserName is set, else the remembered name, else the
                // service account, e.g. agency A1 with nothing remembered gives svcmediram-A1.
                if (!string.IsNullOrEmpty(userName)) _nomsUtilisateur[idAgence] = userName;
                else if (_isAzureUserName || !_nomsUtilisateur.TryGetValue(idAgence, out userName)) userName = $"svcmediram-{idAgence}";

                string jeton;
                // The password is part of the key, so a changed password causes a fresh login
                // while the old entry stays in the cache.
                var cle = Tuple.Create(idAgence, userName, moneoPassword);
                // A cached token is returned without any check; only a 401 seen by Appel or a
                // ResetToken call removes it.
                if (_jetons.TryGetValue(cle, out jeton)) return jeton;

                var requete = new DorleMex.Moneo.Commun.Model.Authentification { agency = idAgence, username = userName, password = moneoPassword };
                // The post passes no credential, and whatever text it returns is stored and
                // returned as the token; the assignment happens only if the post returns, so an
                // exception leaves the cache unchanged.
                return _jetons[cle] = HttpUtils.PostJson(urlAuthentification, null, requete);
            }
        }

        /// <summary>
        /// Le serveur Moneo n'a pas répondu (connexion refusée, délai dépassé)
        /// </summary>
        private static bool EstInjoignable(Exception ex)
        {
            // Any AggregateException counts as unreachable whatever it wraps, as does every
            // HttpRequestException and TaskCanceledException.
            return ex is AggregateException || ex is HttpRequestException || ex is TaskCanceledException;
        }

        /// <summary>
        /// Obtient le jeton et fait l'appel; un échec d'authentification ou de connexion devient un T portant ResultatErreur
        /// </summary>
        public static T GetToken<T>(string idAgence, string moneoPassword, string userName, Func<string, T> call) where T : ResultatMoneo, new()
        {
            // jeton is captured so Appel can read the token actually used when a 401 arrives; it
            // stays null if Jeton itself throws, and the purge then matches no real token, while
            // that failure still becomes a T.
            string jeton = null;
            return Appel(() => jeton, () => call(jeton = Jeton(idAgence, moneoPassword, userName)));
        }

        /// <summary>
        /// Fait l'appel; la réponse d'erreur du serveur (ou son absence) devient un T portant ResultatErreur et HttpStatusCode.
        /// Sur un 401, le jeton utilisé n'est plus gardé.
        /// </summary>
        private static T Appel<T>(Func<string> jeton, Func<T> appel) where T : ResultatMoneo, new()
        {
            try
            {
                return appel();
            }
            catch (HttpException ex)
            {
                // On a 401 every cache entry holding the same token text is removed, whatever its
                // key, so the next call logs in again; ToList copies the keys first because a
                // dictionary can't be changed while it is enumerated.
                if (ex.GetHttpCode() == (int)HttpStatusCode.Unauthorized) lock (_jetons) foreach (var cle in _jetons.Where(j => j.Value == jeton()).Select(j => j.Key).ToList()) _jetons.Remove(cle);
                // Erreur tries to read the exception message as a Moneo JSON error and otherwise
                // uses it as plain text.
                return new T { HttpStatusCode = ex.GetHttpCode(), ResultatErreur = Erreur(ex.GetHttpCode(), ex.Message) };
            }
            catch (Exception ex) when (EstInjoignable(ex))
            {
                // Connection failures become a 503 result carrying MessageMoneoNonDisponible; any
                // other exception propagates to the caller.
                return new T { HttpStatusCode = (int)HttpStatusCode.ServiceUnavailable, ResultatErreur = Erreur((int)HttpStatusCode.ServiceUnavailable, MessageMoneoNonDisponible) };
            }
        }

        /// <summary>
        /// Erreur Moneo {status, message:{fr,en}, data} lue de la réponse, sinon faite du texte reçu
        /// </summary>
        private static ResultatErreur Erreur(int status, string contenu)
        {
            ResultatErreur erreur;
            try
            {
                // Plain text such as an HTTP reason phrase is not valid JSON and throws a
                // JsonException, caught below, which leads to a fresh ResultatErreur.
                erreur = JsonConvert.DeserializeObject<ResultatErreur>(contenu);
            }
            catch (JsonException)
            {
                erreur = null;
            }
            erreur = erreur ?? new ResultatErreur();
            // Fields the body left empty are filled in: Status from the HTTP code, e.g. 401 gives
            // "401", and the message from the raw text in both Fr and En.
            erreur.Status = erreur.Status ?? status.ToString();
            erreur.MessageErreur = erreur.MessageErreur ?? new MessageErreur { Fr = contenu, En = contenu };
            return erreur;
        }

        private static MoneoCredential Credential(string idAgence, string token)
        {
            // Only agency and token are set; user name and password stay null in the credential
            // handed to HttpUtils.
            return new MoneoCredential { IdAgence = idAgence, Token = token };
        }

        /// <summary>
        /// Copie sur disque (dossier temporaire MoneoLots) de ce qui est envoyé ou reçu pour un lot
        /// </summary>
        private static void Sauvegarder(string nomFichier, object contenu)
        {
            // Files go in MoneoLots under the user's temp folder; CreateDirectory does nothing if
            // the folder exists, and WriteAllText overwrites a file of the same name.
            var dossier = Path.Combine(Path.GetTempPath(), "MoneoLots");
            Directory.CreateDirectory(dossier);
            File.WriteAllText(Path.Combine(dossier, nomFichier), JsonConvert.SerializeObject(contenu, Formatting.Indented));
        }

        #endregion

        #region Agence

        private const string urlAgence = "v1/agences/{0}";
        private const string urlIdentifiantAgp = "v1/agences/{0}/identifiantAgp";
        private const string urlIdentifiantMachine = "v1/agences/{0}/identifiantMachine";

        public static ResultatGetAgence GetAgence(string idAgence, string moneoPassword)
        {
            // The empty user name here, as in every moneoPassword method below, lets Jeton pick
            // the remembered user or the service account for the agency.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.GetJson<ResultatGetAgence>(string.Format(urlAgence, idAgence), Credential(idAgence, token)));
        }

        public static ResultatMoneo PutIdentifiantAgp(string idAgence, string token, IdentifiantAgp identifiantAgp)
        {
            // Unlike GetAgence this uses a ready token outside Appel, so whatever HttpUtils throws
            // reaches the caller unchanged and a 401 does not clear the cache.
            return HttpUtils.PutJson<ResultatMoneo>(string.Format(urlIdentifiantAgp, idAgence), Credential(idAgence, token), identifiantAgp);
        }

        public static ResultatMoneo PutIdentifiantMachine(string idAgence, string token, IdentifiantMachine identifiantMachine)
        {
            return HttpUtils.PutJson<ResultatMoneo>(string.Format(urlIdentifiantMachine, idAgence), Credential(idAgence, token), identifiantMachine);
        }

        #endregion

        #region Etats de compte RAMQ

        /// <summary>
        /// maxResultats is fixed at 1 in both routes, so each request asks for a single statement
        /// starting at indiceDepart.
        /// </summary>
        private const string urlEtatsCompte = "v1/agences/{0}/etatscompte?dernierNumeroSequence={1}&indiceDepart={2}&maxResultats=1";
        private const string urlEtatsCompteCalcul = "v1/agences/{0}/etatscompte/calcul?dernierNumeroSequence={1}&indiceDepart={2}&maxResultats=1";

        /// <summary>
        /// Un état de compte reçu après dernierNumeroSequence (autresResultatsDisponibles pour la suite)
        /// </summary>
        public static ResultatGetEtatsCompteRamq GetEtatsCompteRamq(string idAgence, string token, int dernierNumeroSequence, int indiceDepart)
        {
            return HttpUtils.GetJson<ResultatGetEtatsCompteRamq>(string.Format(urlEtatsCompte, idAgence, dernierNumeroSequence, indiceDepart), Credential(idAgence, token));
        }

        /// <summary>
        /// Un état de compte avec l'explication des calculs
        /// </summary>
        public static ResultatGetEtatsCompteRamqCalcul GetEtatsCompteRamqCalcul(string idAgence, string token, int dernierNumeroSequence, int indiceDepart)
        {
            return HttpUtils.GetJson<ResultatGetEtatsCompteRamqCalcul>(string.Format(urlEtatsCompteCalcul, idAgence, dernierNumeroSequence, indiceDepart), Credential(idAgence, token));
        }

        #endregion

        #region Systeme

        /// <summary>
        /// The v2 routes use agence in the singular, unlike the v1 agences routes, and the two must
        /// not be mixed up.
        /// </summary>
        private const string urlGetSystemeParametre = "v2/agence/{0}/systeme/parametre";
        private const string urlPostSystemActivationConfirmer = "v2/agence/{0}/systeme/fonction/{1}/confirmer";

        public static ResultatGetSystemeParametre GetSystemeParametre(string idAgence, string token)
        {
            return HttpUtils.GetJson<ResultatGetSystemeParametre>(string.Format(urlGetSystemeParametre, idAgence), Credential(idAgence, token));
        }

        /// <summary>
        /// Confirme l'activation de la fonction permise idExterneFonction
        /// </summary>
        public static void PostSystemActivationConfirmer(string idAgence, string moneoPassword, string idExterneFonction)
        {
            // Jeton is called directly, not through GetToken, so authentication and connection
            // failures throw to the caller and a 401 here does not purge the token; the post has
            // no body.
            HttpUtils.PostJson(string.Format(urlPostSystemActivationConfirmer, idAgence, idExterneFonction), Credential(idAgence, Jeton(idAgence, moneoPassword, string.Empty)), null);
        }

        #endregion

        #region Securite

        private const string urlMotDePasseRenouvele = "v1/securite/motdepasse/renouveler";

        /// <summary>
        /// Nouveau mot de passe de l'utilisateur du jeton
        /// </summary>
        public static ResultatRenouvelerMotDePasse GetMotDePasseRenouvele(string token)
        {
            // The route has no agency part, and the credential carries only the token.
            return HttpUtils.GetJson<ResultatRenouvelerMotDePasse>(urlMotDePasseRenouvele, new MoneoCredential { Token = token });
        }

        #endregion

        #region Patient et inscriptions

        private const string urlPatientAdmissibilite = "v1/agences/{0}/patients/{1}/admissibilite";
        private const string urlInformationInscriptionPatient = "v1/agences/{0}/patients/{1}/inscription?licenceMedecinFamille={2}";
        private const string urlInscriptions = "v1/agences/{0}/inscriptions";
        private const string urlInscriptionMiseAJour = "v1/agences/{0}/inscriptions?inscrit={1}&dateHeureDerniereSynchro={2}&indiceDepart={3}&maxResultats={4}";
        private const string urlInscriptionSynchroniser = "v1/agences/{0}/inscriptions/synchroniser";
        private const string urlInscriptionCount = "v1/agences/{0}/inscriptions/nombre";

        public static ResultatGetPatientAdmissibilite GetPatientAdmissibilite(string idAgence, string moneoPassword, string nam)
        {
            // nam is escaped into a path segment and must not be null: Uri.EscapeDataString throws
            // ArgumentNullException inside the call, which Appel does not catch.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.GetJson<ResultatGetPatientAdmissibilite>(string.Format(urlPatientAdmissibilite, idAgence, Uri.EscapeDataString(nam)), Credential(idAgence, token)));
        }

        public static ResultatGetInformationInscriptionPatient GetInformationInscriptionPatient(string idAgence, string moneoPassword, string nam, string licenceMedecinFamille)
        {
            // A null licence is sent as an empty licenceMedecinFamille value, unlike nam, which
            // must be set.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.GetJson<ResultatGetInformationInscriptionPatient>(string.Format(urlInformationInscriptionPatient, idAgence, Uri.EscapeDataString(nam), Uri.EscapeDataString(licenceMedecinFamille ?? string.Empty)), Credential(idAgence, token)));
        }

        /// <summary>
        /// Patients dont l'inscription a changé depuis dateHeureDerniereSynchro (inscrits ou désinscrits)
        /// </summary>
        public static PatientDetailsResponse GetInscriptionMiseAJour(string idAgence, string moneoPassword, bool inscrit, string dateHeureDerniereSynchro, int indiceDepart, int maxResultats)
        {
            // inscrit is lowered to true or false because bool.ToString gives True or False; the
            // sync timestamp is escaped as given, so its format is up to the caller.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.GetJson<PatientDetailsResponse>(string.Format(urlInscriptionMiseAJour, idAgence, inscrit.ToString().ToLower(), Uri.EscapeDataString(dateHeureDerniereSynchro ?? string.Empty), indiceDepart, maxResultats), Credential(idAgence, token)));
        }

        public static ResultatInscription PostNewInscription(string idAgence, string moneoPassword, Inscription inscription)
        {
            // The same urlInscriptions route serves create, update and delete, told apart only by
            // the HTTP verb, with the inscription as the body each time.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.PostJson<ResultatInscription>(string.Format(urlInscriptions, idAgence), Credential(idAgence, token), inscription));
        }

        public static ResultatInscription PutUpdateInscription(string idAgence, string moneoPassword, Inscription inscription)
        {
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.PutJson<ResultatInscription>(string.Format(urlInscriptions, idAgence), Credential(idAgence, token), inscription));
        }

        public static ResultatInscription DeleteInscription(string idAgence, string moneoPassword, Inscription inscription)
        {
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.DeleteJson<ResultatInscription>(string.Format(urlInscriptions, idAgence), Credential(idAgence, token), inscription));
        }

        public static ResultatPostPatientInscriptionSynchroniser PostPatientInscriptionSynchroniser(string idAgence, string token, IdentificationPatient identificationPatient)
        {
            return HttpUtils.PostJson<ResultatPostPatientInscriptionSynchroniser>(string.Format(urlInscriptionSynchroniser, idAgence), Credential(idAgence, token), identificationPatient);
        }

        /// <summary>
        /// Nombre d'inscriptions du professionnel par période; retourne la réponse du serveur
        /// </summary>
        public static string PostInscriptionCount(string idAgence, string moneoPassword, ProfessionnelNombreInscriptions professionnelNombreInscriptions)
        {
            // The raw response text is returned instead of a result object, and Jeton is called
            // directly, so failures throw instead of becoming an error result.
            return HttpUtils.PostJson(string.Format(urlInscriptionCount, idAgence), Credential(idAgence, Jeton(idAgence, moneoPassword, string.Empty)), professionnelNombreInscriptions);
        }

        #endregion

        #region Professionnels

        private const string urlProfessionnels = "v1/agences/{0}/professionnels";
        /// <summary>
        /// Format items 4 and 5 write only the date part of each DateTime as year-month-day,
        /// dropping the time.
        /// </summary>
        private const string urlGetProfessionnels = "v1/agences/{0}/professionnels?indiceDepart={1}&maxResultats={2}&expandInfoPresences={3}&datePresence={4:yyyy-MM-dd}&datePresenceFin={5:yyyy-MM-dd}&statutsPresences={6}&codeLieuDispensation={7}";
        private const string urlProfessionnelsInfoInscriptions = "v1/agences/{0}/professionnels/inscriptions";
        private const string urlProfilsFacturation = "v1/agences/{0}/professionnels/{1}/profilsfacturation";

        public static ProfessionnelResultatRecherche GetProfessionnels(string idAgence, string token, int indiceDepart, int maxResultats, bool expandInfoPresences, DateTime datePresence, DateTime datePresenceFin, string statutsPresences, string codeLieuDispensation)
        {
            // Booleans are lowered, text filters are escaped with null sent as an empty value, and
            // indiceDepart and maxResultats go in as given.
            var url = string.Format(urlGetProfessionnels, idAgence, indiceDepart, maxResultats, expandInfoPresences.ToString().ToLower(), datePresence, datePresenceFin, Uri.EscapeDataString(statutsPresences ?? string.Empty), Uri.EscapeDataString(codeLieuDispensation ?? string.Empty));
            return HttpUtils.GetJson<ProfessionnelResultatRecherche>(url, Credential(idAgence, token));
        }

        public static ProfessionnelDetailsResponse GetProfessionnelsInfoInscriptions(string idAgence, string token)
        {
            return HttpUtils.GetJson<ProfessionnelDetailsResponse>(string.Format(urlProfessionnelsInfoInscriptions, idAgence), Credential(idAgence, token));
        }

        public static ResultatPostProfessionnel PostProfessionnel(string idAgence, string token, ProfessionnelCreation professionnelCreation)
        {
            return HttpUtils.PostJson<ResultatPostProfessionnel>(string.Format(urlProfessionnels, idAgence), Credential(idAgence, token), professionnelCreation);
        }

        /// <summary>
        /// Remplace les profils de facturation du professionnel (la licence est dans la route)
        /// </summary>
        public static ResultatPatchProfilsFacturation PatchProfilsFacturation(string idAgence, string token, ProfilsFacturationEdition profilsFacturationEdition)
        {
            // Licence goes into the route, and the whole object is also the body; a null Licence
            // makes EscapeDataString throw before any request.
            return HttpUtils.PatchJson<ResultatPatchProfilsFacturation>(string.Format(urlProfilsFacturation, idAgence, Uri.EscapeDataString(profilsFacturationEdition.Licence)), Credential(idAgence, token), profilsFacturationEdition);
        }

        #endregion

        #region Presences

        private const string urlPresences = "v2/agence/{0}/presence";
        private const string urlGetPresences = "v2/agence/{0}/presence?licence={1}&dateDebut={2:yyyy-MM-dd}&dateFin={3:yyyy-MM-dd}&statut={4}&codeLieuDispensation={5}";
        private const string urlPresencesStatut = "v2/agence/{0}/presence/statut";

        /// <summary>
        /// Présences du professionnel entre deux dates (statut vide : tous), chacune avec sa préfacture (vide si aucune)
        /// </summary>
        public static PresencesResponse GetPresence(string idAgence, string token, string licenceProfessionnel, DateTime dateDebutPresence, DateTime dateFinPresence, string statut, string codeLieuDispensation)
        {
            // The dates keep only their date part through the route's format items; null licence,
            // statut or lieu becomes an empty value.
            var url = string.Format(urlGetPresences, idAgence, Uri.EscapeDataString(licenceProfessionnel ?? string.Empty), dateDebutPresence, dateFinPresence, Uri.EscapeDataString(statut ?? string.Empty), Uri.EscapeDataString(codeLieuDispensation ?? string.Empty));
            var presencesResponse = HttpUtils.GetJson<PresencesResponse>(url, Credential(idAgence, token));
            // Every null PreFacture is replaced by an empty one so callers can read it directly;
            // the response and its Presences list must be non-null or this loop throws.
            foreach (var presence in presencesResponse.Presences)
                presence.PreFacture = presence.PreFacture ?? new PreFacture();
            return presencesResponse;
        }

        public static ResultatDeletePresence DeletePresence(string idAgence, string token, PresencesAjout presencesAjout)
        {
            // Only presencesAjout.List is sent, as the body of the DELETE on the presence route.
            return HttpUtils.DeleteJson<ResultatDeletePresence>(string.Format(urlPresences, idAgence), Credential(idAgence, token), presencesAjout.List);
        }

        public static ResultatMoneo PostPresencesMiseAJourStatut(string idAgence, string moneoPassword, PresencesStatuts presencesStatuts)
        {
            // Only presencesStatuts.List is posted, inside GetToken, so failures come back as an
            // error in the ResultatMoneo.
            return GetToken(idAgence, moneoPassword, string.Empty, token => HttpUtils.PostJson<ResultatMoneo>(string.Format(urlPresencesStatut, idAgence), Credential(idAgence, token), presencesStatuts.List));
        }

        #endregion

        #region Factures et lots

        private const string urlFactures = "v2/agence/{0}/facture";
        private const string urlFacture = "v2/agence/{0}/facture/{1}";
        private const string urlLots = "v2/agence/{0}/lot";
        private const string urlLotsRecevabilite = "v2/agence/{0}/lot/recevabilite";
        private const string urlLotResoumission = "v2/agence/{0}/lot/{1}/resoumission?forcer={2}";
        private const string urlImportationFichierLieuDispensation = "v2/agence/{0}/lieuDispensation/{1}/importation";

        /// <summary>
        /// Crée ou met à jour une facture; retourne la réponse du serveur
        /// </summary>
        public static string SendFacture(string idAgence, string moneoPassword, FactureMiseAJour factureMiseAJour)
        {
            // The raw response text is returned, and because Jeton is called directly, failures
            // throw rather than becoming a result.
            return HttpUtils.PostJson(string.Format(urlFactures, idAgence), Credential(idAgence, Jeton(idAgence, moneoPassword, string.Empty)), factureMiseAJour);
        }

        /// <summary>
        /// Supprime la facture par son IdExterne, sinon par son contenu; un 404 est retourné dans HttpStatusCode
        /// </summary>
        public static ResultatDeleteFacture DeleteFacture(string idAgence, string token, FactureSuppression factureSuppression)
        {
            // With no IdExterne the whole factureSuppression is the body of a DELETE on the
            // collection route; otherwise the escaped IdExterne goes in the route with no body.
            // Appel gets the caller's token, so a 401 removes it from the cache and errors come
            // back in the result.
            return Appel(() => token, () => string.IsNullOrEmpty(factureSuppression.IdExterne)
                ? HttpUtils.DeleteJson<ResultatDeleteFacture>(string.Format(urlFactures, idAgence), Credential(idAgence, token), factureSuppression)
                : HttpUtils.DeleteJson<ResultatDeleteFacture>(string.Format(urlFacture, idAgence, Uri.EscapeDataString(factureSuppression.IdExterne)), Credential(idAgence, token), null));
        }

        /// <summary>
        /// Envoie un lot de factures avec l'attestation (copie sur disque si saveToDisk)
        /// </summary>
        public static ResultatPostFacturesLotReception PostFacturesLotReception(string idAgence, string token, string attestation, bool saveToDisk, LotClient lotClient)
        {
            // The attestation is written into the caller's lotClient, and because the copy is
            // saved after this, the disk copy includes it.
            lotClient.StrAttestation = attestation;
            // The file is named from IdExterne, so a later lot with the same IdExterne overwrites
            // it, and a null IdExterne gives a file named .json.
            if (saveToDisk) Sauvegarder($"{lotClient.IdExterne}.json", lotClient);
            return HttpUtils.PostJson<ResultatPostFacturesLotReception>(string.Format(urlLots, idAgence), Credential(idAgence, token), lotClient);
        }

        /// <summary>
        /// Détail de recevabilité des lots nommés (copie sur disque de la réponse si saveToDisk)
        /// </summary>
        public static ResultatPostLotClientDetailRecevabilite PostLotClientDetailRecevabilite(string idAgence, string token, bool saveToDisk, LotList lotList)
        {
            // The body is an anonymous object with a single idExternes array; a null
            // LotIdentifiants is sent as an empty array.
            var resultat = HttpUtils.PostJson<ResultatPostLotClientDetailRecevabilite>(string.Format(urlLotsRecevabilite, idAgence), Credential(idAgence, token), new { idExternes = lotList.LotIdentifiants ?? new string[0] });
            // Only the response is saved; the name uses local time down to milliseconds, so two
            // saves in the same millisecond overwrite each other.
            if (saveToDisk) Sauvegarder($"recevabilite-{DateTime.Now:yyyyMMddHHmmssfff}.json", resultat);
            return resultat;
        }

        public static ResultatPostLotReceptionResoumission PostLotReceptionResoumission(string idAgence, string token, string idExterne, bool forcer)
        {
            // forcer is sent as lowercase true or false, the idExterne is escaped into the route,
            // and the post has no body.
            return HttpUtils.PostJson<ResultatPostLotReceptionResoumission>(string.Format(urlLotResoumission, idAgence, Uri.EscapeDataString(idExterne), forcer.ToString().ToLower()), Credential(idAgence, token), null);
        }

        /// <summary>
        /// Téléverse le fichier de factures d'un lieu de dispensation
        /// </summary>
        public static ResultatPostImportationFichierLieuDispensation PostImportationFichierLieuDispensation(string idAgence, string token, string codeLieuDispensation, string codeSpecialiteMedicale, ImportationFichierFacture importationFichierFacture)
        {
            // codeSpecialiteMedicale overwrites that field on the caller's object before it is
            // posted.
            importationFichierFacture.CodeSpecialiteMedicale = codeSpecialiteMedicale;
            return HttpUtils.PostJson<ResultatPostImportationFichierLieuDispensation>(string.Format(urlImportationFichierLieuDispensation, idAgence, Uri.EscapeDataString(codeLieuDispensation)), Credential(idAgence, token), importationFichierFacture);
        }

        #endregion

        #region Rapport

        private const string urlPostRapport = "v2/agence/{0}/rapport/{1}/{2}";

        /// <summary>
        /// Exécute le rapport; son contenu (binaire) va dans Content
        /// </summary>
        public static ResultatPostRapport PostRapport(string idAgence, string token, PostRapport postRapport)
        {
            // The async download is waited on with GetAwaiter().GetResult(), which rethrows the
            // original exception rather than an AggregateException; Code and FormatSortie are
            // formatted into the route as given.
            var fichier = HttpUtils.PostDownloadJsonAsync(string.Format(urlPostRapport, idAgence, postRapport.Code, postRapport.FormatSortie), postRapport.Parametres, Credential(idAgence, token)).GetAwaiter().GetResult();
            // The downloaded bytes are wrapped, starting at position 0, in a MemoryStream over the
            // same array, and the content type of the FileContent is not kept.
            return new ResultatPostRapport { Content = new MemoryStream(fichier.Content) };
        }

        #endregion
    }
}
