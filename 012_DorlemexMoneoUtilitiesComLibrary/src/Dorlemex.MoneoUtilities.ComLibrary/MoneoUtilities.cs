/*
 * Exposes a COM-visible facade that turns each incoming call into one or more calls on the static
 * Moneo class, a background MoneoAiguilleur listener, a service-bus queue sender and a few local
 * file and process operations. Most data methods follow one path: Moneo.GetToken obtains a token
 * for the agency and password, then runs a lambda that makes the actual request with it. A few
 * methods call Moneo directly with the password and leave token handling to it. The one piece of
 * state shared between calls is the last event raised by the listener, which OnEvenementMoneo
 * stores and EvenementMoneorHandler hands out once. UpdateAgentNotification compares an installed
 * agent executable with a version file and replaces it from a zip package when the product names
 * differ.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using Dorlemex.MoneoUtilities.ComLibrary.DataSource;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using System.Windows.Forms;

namespace Dorlemex.MoneoUtilities.ComLibrary
{
    /// <summary>
    /// The fixed Guid keeps the COM class identity stable across builds, and
    /// ClassInterfaceType.None means COM clients reach the members only through IMoneoUtilities,
    /// not through a generated class interface.
    /// </summary>
    [Guid("44653621-64A5-47C9-82C3-5F84C7A9A3CB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MoneoUtilities : IMoneoUtilities
    {
        /// <summary>
        /// Listener created by ConnectToAiguilleur; it stays null until that method runs, and each
        /// new call replaces it with a fresh instance.
        /// </summary>
        private Dorlemex.MoneoUtilities.ComLibrary.DataSource.MoneoAiguilleur _moneoAiguilleur = null;

        /// <summary>
        /// Holds only the most recent event from the listener; a newer event overwrites an older
        /// one that has not yet been read.
        /// </summary>
        private EvenementMoneoEventArgs _evenementMoneoEventArgs;
        /// <summary>
        /// Executable name shared by the update, delete and process-kill steps; its name without
        /// extension is also the process name searched for.
        /// </summary>
        private const string _AgentNotificationFileName = "Moneo.Client.Notification.Agent.exe";

        public void SetMessageMoneoNonDisponible(string message)
        {
            // The message is stored on Moneo, not on this instance, so it applies to whatever
            // Moneo code reads that value.
            Moneo.MessageMoneoNonDisponible = message;
        }

        public string _StatutsPresencesNonFacturees()
        {
            // The same three statuses that ListPresencesV2 and V3 query one at a time, here joined
            // into a single string such as "creee,prefacturee,enTraitement".
            var statuts = new List<string> { "creee", "prefacturee", "enTraitement" };
            return string.Join(",", statuts);
        }

        public bool ConnectToAiguilleur(string idAgence, string userName, string moneoPassword, string idDestinataire)
        {
            // This GetToken overload returns the token text; the "Bearer " prefix is removed so
            // the listener receives the bare token.
            var token = Moneo.GetToken(idAgence, moneoPassword, userName).Replace("Bearer ", "");
            _moneoAiguilleur = new MoneoAiguilleur();
            // Subscribing before Start means events raised during startup are still captured in
            // _evenementMoneoEventArgs.
            _moneoAiguilleur.EvenementMoneoHandler += OnEvenementMoneo;
            _moneoAiguilleur.Start(token, idDestinataire);
            return _moneoAiguilleur.Connected;
        }

        public ResultatDeleteFacture DeleteFacture(string idAgence, string moneoPassword, FactureSuppression factureSuppression)
        {
            // The lambda runs with the token obtained for the agency, and its result becomes this
            // method's result.
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token =>
            {
                ResultatDeleteFacture resultatDeleteFacture = null;
                // The original invoice is saved here because the first attempt clears it from the
                // request object.
                var facture = factureSuppression.Facture;
                // First attempt deletes by external identifier only, with the invoice body removed
                // from the request.
                if (!string.IsNullOrEmpty(factureSuppression.IdExterne))
                {
                    factureSuppression.Facture = null;
                    resultatDeleteFacture = Moneo.DeleteFacture(idAgence, token, factureSuppression);
                }
                // Falls back to deleting by invoice content when no identifier was given (result
                // still null) or when the identifier was not found (404). The caller's
                // factureSuppression is modified either way: after the fallback IdExterne is null,
                // and after a successful first attempt Facture stays null.
                if (resultatDeleteFacture == null || resultatDeleteFacture?.HttpStatusCode == (int)HttpStatusCode.NotFound)
                {
                    factureSuppression.IdExterne = null;
                    factureSuppression.Facture = facture;
                    resultatDeleteFacture = Moneo.DeleteFacture(idAgence, token, factureSuppression);
                }
                return resultatDeleteFacture;
            });
        }

        public ResultatInscription DeleteInscription(string idAgence, string moneoPassword, Inscription inscription)
        {
            return Moneo.DeleteInscription(idAgence, moneoPassword, inscription);
        }

        public ResultatDeletePresence DeletePresence(string idAgence, string moneoPassword, PresencesAjout presencesAjout)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.DeletePresence(idAgence, token, presencesAjout));
        }

        public EvenementMoneoEventArgs EvenementMoneorHandler()
        {
            // Read-and-clear: a second call with no new event in between returns null, so each
            // event is returned at most once.
            var evenementMoneoEventArgs = _evenementMoneoEventArgs;
            _evenementMoneoEventArgs = null;
            return evenementMoneoEventArgs;
        }

        public ResultatGetAgence GetAgence(string idAgence, string moneoPassword)
        {
            return Moneo.GetAgence(idAgence, moneoPassword);
        }

        public ResultatGetEtatsCompteRamq GetEtatsCompteRamq(string idAgence, string moneoPassword, int dernierNumeroSequence, int indiceDepart)
        {
            // This method and GetEtatsCompteRamqCalcul pass the sequence number and start index
            // through unchanged; only the Moneo call differs.
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetEtatsCompteRamq(idAgence, token, dernierNumeroSequence, indiceDepart));
        }

        public ResultatGetEtatsCompteRamqCalcul GetEtatsCompteRamqCalcul(string idAgence, string moneoPassword, int dernierNumeroSequence, int indiceDepart)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetEtatsCompteRamqCalcul(idAgence, token, dernierNumeroSequence, indiceDepart));
        }

        public ResultatGetInformationInscriptionPatient GetInformationInscriptionPatient(string idAgence, string moneoPassword, string nam, string licenceMedecinFamille)
        {
            return Moneo.GetInformationInscriptionPatient(idAgence, moneoPassword, nam, licenceMedecinFamille);
        }

        public ResultatGetPatientAdmissibilite GetPatientAdmissibilite(string idAgence, string moneoPassword, string nam)
        {
            return Moneo.GetPatientAdmissibilite(idAgence, moneoPassword, nam);
        }

        public PatientDetailsResponse GetInscriptionMiseAJour(string idAgence, string moneoPassword, bool inscrit, string dateHeureDerniereSynchro, int indiceDepart, int maxResultats)
        {
            return Moneo.GetInscriptionMiseAJour(idAgence, moneoPassword, inscrit, dateHeureDerniereSynchro, indiceDepart, maxResultats);
        }

        public ResultatGetSystemeParametre GetSystemeParametre(string idAgence, string moneoPassword)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetSystemeParametre(idAgence, token));
        }

        public string InitilialiserJeton(string idAgence, string userName, string moneoPassword)
        {
            // True only when userName equals a fixed service-account prefix followed by idAgence,
            // for example the prefix plus "-123" when idAgence is "123".
            var isAzureUserName = userName == $"svcmediram-{idAgence}";
            var token = Moneo.GetToken(idAgence, moneoPassword, userName);
            // The user-name type is recorded only after a non-blank token comes back, so a failed
            // login leaves the previous setting in place.
            if (!string.IsNullOrWhiteSpace(token)) Moneo.SetMoneoServiceUserNameType(isAzureUserName);
            return token;
        }

        public bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public PresencesResponse ListPresences(string idAgence, string moneoPassword, DateTime datePresence, string licenceProfessionnel, bool presenceSeulement, string codeLieuDispensation)
        {
            // Queries a single day by using datePresence as both start and end, with the
            // non-billed filter turned off.
            return ListPresencesV2(idAgence, moneoPassword, datePresence, datePresence, licenceProfessionnel, presenceSeulement, false, codeLieuDispensation);
        }

        public PresencesResponse ListPresencesV2(string idAgence, string moneoPassword, DateTime dateDebutPresence, DateTime dateFinPresence, string licenceProfessionnel, bool presenceSeulement, bool nonFactureeSeulement, string codeLieuDispensation)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token =>
            {
                // Non-billed mode queries each of three statuses separately; otherwise a single
                // empty status is sent, giving exactly one request.
                var statuts = new List<string>();
                if (nonFactureeSeulement)
                {
                    statuts.Add("creee");
                    statuts.Add("prefacturee");
                    statuts.Add("enTraitement");
                }
                else
                {
                    statuts.Add(string.Empty);
                }

                // Starts from an empty array so the union loop below can always append, even when
                // every request returns no presences.
                var uniontpresencesResponse = new PresencesResponse { Presences = new Presence[0] };
                foreach (var statut in statuts)
                {
                    PresencesResponse presencesResponse = Moneo.GetPresence(idAgence, token, licenceProfessionnel, dateDebutPresence, dateFinPresence, statut, codeLieuDispensation);
                    // The first error response is returned as is, and results already gathered
                    // from earlier statuses are dropped.
                    if (presencesResponse.ResultatErreur != null) return presencesResponse;

                    // Each pass copies the accumulated array into a list, appends the new
                    // presences and stores a new array; three statuses returning 2, 0 and 3
                    // presences yield 5.
                    var union = uniontpresencesResponse.Presences.ToList();
                    union.AddRange(presencesResponse.Presences.ToList());
                    uniontpresencesResponse.Presences = union.ToArray();
                }

                // The flag selects one of two disjoint sets: true keeps presences without a
                // pre-invoice, false keeps only those with one.
                if (presenceSeulement)
                    uniontpresencesResponse.Presences = uniontpresencesResponse.Presences.Where(p => p.HasPreFacture == false).ToArray();
                else
                    uniontpresencesResponse.Presences = uniontpresencesResponse.Presences.Where(p => p.HasPreFacture).ToArray();

                // Duplicate diagnostics are collapsed by Id, keeping the first of each group in
                // its original order; Ids A, B, A become A, B.
                foreach (Presence p in uniontpresencesResponse.Presences)
                    p.PreFacture.Diagnostics = p.PreFacture.Diagnostics.GroupBy(d => d.Id).Select(g => g.First()).ToArray();

                return uniontpresencesResponse;
            });
        }

        /// <summary>
        /// Same query and union as ListPresencesV2; only the final filter differs.
        /// </summary>
        public PresencesResponse ListPresencesV3(string idAgence, string moneoPassword, DateTime dateDebutPresence, DateTime dateFinPresence, string licenceProfessionnel, bool presencePrefactureeSeulement, bool nonFactureeSeulement, string codeLieuDispensation)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token =>
            {
                var statuts = new List<string>();
                if (nonFactureeSeulement)
                {
                    statuts.Add("creee");
                    statuts.Add("prefacturee");
                    statuts.Add("enTraitement");
                }
                else
                {
                    statuts.Add(string.Empty);
                }

                var uniontpresencesResponse = new PresencesResponse { Presences = new Presence[0] };
                foreach (var statut in statuts)
                {
                    PresencesResponse presencesResponse = Moneo.GetPresence(idAgence, token, licenceProfessionnel, dateDebutPresence, dateFinPresence, statut, codeLieuDispensation);
                    if (presencesResponse.ResultatErreur != null) return presencesResponse;

                    var union = uniontpresencesResponse.Presences.ToList();
                    union.AddRange(presencesResponse.Presences.ToList());
                    uniontpresencesResponse.Presences = union.ToArray();
                }

                // Unlike V2, a false flag keeps every presence instead of only the pre-invoiced
                // ones.
                if (presencePrefactureeSeulement)
                    uniontpresencesResponse.Presences = uniontpresencesResponse.Presences.Where(p => p.HasPreFacture).ToArray();

                foreach (Presence p in uniontpresencesResponse.Presences)
                    p.PreFacture.Diagnostics = p.PreFacture.Diagnostics.GroupBy(d => d.Id).Select(g => g.First()).ToArray();

                return uniontpresencesResponse;
            });
        }

        public ProfessionnelResultatRecherche ListProfessionnel(string idAgence, string moneoPassword, int indiceDepart, int maxResultats, bool expandInfoPresences, DateTime datePresence, DateTime datePresenceFin, string statutsPresences, string codeLieuDispensation)
        {
            // statutsPresences is a single string passed straight through, in the comma-separated
            // form _StatutsPresencesNonFacturees produces.
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetProfessionnels(idAgence, token, indiceDepart, maxResultats, expandInfoPresences, datePresence, datePresenceFin, statutsPresences, codeLieuDispensation));
        }

        public ProfessionnelDetailsResponse ListProfessionnelInfoInscription(string idAgence, string moneoPassword)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetProfessionnelsInfoInscriptions(idAgence, token));
        }

        public string Md5Hash(string source)
        {
            // The MD5 instance is disposed once the hex string has been built.
            using (MD5 md5Hash = MD5.Create())
            {
                return GetMd5Hash(md5Hash, source);
            }
        }

        public void OnEvenementMoneo(object sender, EvenementMoneoEventArgs e)
        {
            // Handler attached in ConnectToAiguilleur; it only records the event, and a caller
            // retrieves it later by polling EvenementMoneorHandler.
            _evenementMoneoEventArgs = e;
        }

        public ResultatPatchProfilsFacturation PatchProfilsFacturation(string idAgence, string moneoPassword, ProfilsFacturationEdition profilsFacturationEdition)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PatchProfilsFacturation(idAgence, token, profilsFacturationEdition));
        }

        public string PostFacturesHistorique(string ServiceBusConnectionString, HistoriqueFactures historiqueFactures)
        {
            // Queue name comes from the "QueueH-Name" app setting and falls back to "h-0" when the
            // setting is missing or empty.
            var queueName = System.Configuration.ConfigurationManager.AppSettings["QueueH-Name"];
            queueName = !string.IsNullOrEmpty(queueName) ? queueName : "h-0";

            try
            {
                // The asynchronous send is waited on synchronously, so this call blocks until the
                // message is sent or the send throws.
                AzureServiceBus.SendQueue(ServiceBusConnectionString, queueName, "http://schemas.dorlemex.com/moneo/data/historiqueFactures", historiqueFactures).GetAwaiter().GetResult();
                // An empty string means success; on failure the full exception text is returned
                // instead of thrown, so COM callers must test the string.
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        public ResultatPostFacturesLotReception PostFacturesLotReception(string idAgence, string moneoPassword, string attestation, bool saveToDisk, LotClient lotClient)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostFacturesLotReception(idAgence, token, attestation, saveToDisk, lotClient));
        }

        /// <summary>
        /// Same queue selection and error handling as PostFacturesHistorique; only the message type
        /// string and payload type differ.
        /// </summary>
        public string PostFacturesMixteHistorique(string ServiceBusConnectionString, HistoriqueFacturesMixte historiqueFacturesMixte)
        {
            var queueName = System.Configuration.ConfigurationManager.AppSettings["QueueH-Name"];
            queueName = !string.IsNullOrEmpty(queueName) ? queueName : "h-0";
            try
            {
                AzureServiceBus.SendQueue(ServiceBusConnectionString, queueName, "http://schemas.dorlemex.com/moneo/data/historique/remuneration/mixte", historiqueFacturesMixte).GetAwaiter().GetResult();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Same pattern again, differing only in the message type string and the hourly-rate
        /// payload.
        /// </summary>
        public string PostFacturesTarifHoraireHistorique(string ServiceBusConnectionString, HistoriqueFacturesTarifHoraire historiqueFacturesTarifHoraire)
        {
            var queueName = System.Configuration.ConfigurationManager.AppSettings["QueueH-Name"];
            queueName = !string.IsNullOrEmpty(queueName) ? queueName : "h-0";
            try
            {
                AzureServiceBus.SendQueue(ServiceBusConnectionString, queueName, "http://schemas.dorlemex.com/moneo/data/historique/tarifhoraire", historiqueFacturesTarifHoraire).GetAwaiter().GetResult();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        public ResultatPostImportationFichierLieuDispensation PostImportationFichierLieuDispensation(string idAgence, string userName, string moneoPassword, string codeLieuDispensation, string codeSpecialiteMedicale, ImportationFichierFacture importationFichierFacture)
        {
            // The file is opened from FilePath before a token is requested, so a missing or
            // unreadable file fails before any network call.
            importationFichierFacture.Fichier = FichierTeleverse.Ouvrir(importationFichierFacture.FilePath);
            // This call passes userName to GetToken, while most other token-based methods pass an
            // empty string.
            return Moneo.GetToken(idAgence, moneoPassword, userName, token => Moneo.PostImportationFichierLieuDispensation(idAgence, token, codeLieuDispensation, codeSpecialiteMedicale, importationFichierFacture));
        }

        public string PostInscriptionCount(string idAgence, string moneoPassword, ProfessionnelNombreInscriptions professionnelNombreInscriptions)
        {
            return Moneo.PostInscriptionCount(idAgence, moneoPassword, professionnelNombreInscriptions);
        }

        public ResultatPostLotClientDetailRecevabilite PostLotClientDetailRecevabilite(string idAgence, string moneoPassword, bool saveToDisk, LotList lotList)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostLotClientDetailRecevabilite(idAgence, token, saveToDisk, lotList));
        }

        public ResultatPostRapport PostRapport(string idAgence, string moneoPassword, PostRapport postRapport)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostRapport(idAgence, token, postRapport));
        }

        public ResultatPostLotReceptionResoumission PostLotReceptionResoumission(string idAgence, string moneoPassword, string idExterne, bool forcer)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostLotReceptionResoumission(idAgence, token, idExterne, forcer));
        }

        public ResultatInscription PostNewInscription(string idAgence, string moneoPassword, Inscription inscription)
        {
            return Moneo.PostNewInscription(idAgence, moneoPassword, inscription);
        }

        public ResultatPostPatientInscriptionSynchroniser PostPatientInscriptionSynchroniser(string idAgence, string moneoPassword, IdentificationPatient identificationPatient)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostPatientInscriptionSynchroniser(idAgence, token, identificationPatient));
        }

        public ResultatPostProfessionnel PostProfessionnel(string idAgence, string moneoPassword, ProfessionnelCreation professionnelCreation)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PostProfessionnel(idAgence, token, professionnelCreation));
        }

        public void PostSystemActivationConfirmer(string idAgence, string moneoPassword, string idExterneFonction)
        {
            // A blank idExterneFonction skips the call entirely, and nothing is returned either
            // way.
            if (!string.IsNullOrWhiteSpace(idExterneFonction)) Moneo.PostSystemActivationConfirmer(idAgence, moneoPassword, idExterneFonction);
        }

        public ResultatMoneo PutIdentifiantAgp(string idAgence, string moneoPassword, IdentifiantAgp identifiantAgp)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PutIdentifiantAgp(idAgence, token, identifiantAgp));
        }

        public ResultatMoneo PutIdentifiantMachine(string idAgence, string moneoPassword, IdentifiantMachine identifiantMachine)
        {
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.PutIdentifiantMachine(idAgence, token, identifiantMachine));
        }

        public ResultatInscription PutUpdateInscription(string idAgence, string moneoPassword, Inscription inscription, Inscription oldInscription)
        {
            // The previous patient is copied onto the new inscription as PatientAvant, modifying
            // the caller's object before it is sent.
            inscription.PatientAvant = oldInscription.Patient;
            return Moneo.PutUpdateInscription(idAgence, moneoPassword, inscription);
        }

        public ResultatRenouvelerMotDePasse RenouvelerMotDePasse(string idAgence, string moneoPassword)
        {
            // ResetToken runs before GetToken, so whatever token state Moneo holds is reset before
            // the renewal request obtains its token.
            Moneo.ResetToken();
            return Moneo.GetToken(idAgence, moneoPassword, string.Empty, token => Moneo.GetMotDePasseRenouvele(token));
        }

        public string SendFacture(string idAgence, string moneoPassword, FactureMiseAJour factureMiseAJour)
        {
            return Moneo.SendFacture(idAgence, moneoPassword, factureMiseAJour);
        }

        public ResultatMoneo SendPresencesStatuts(string idAgence, string moneoPassword, PresencesStatuts presencesStatuts)
        {
            // A null presencesStatuts makes the lifted comparison null > 0, which is false, so
            // both null and an empty list skip the call.
            if (presencesStatuts?.List.Count > 0)
            {
                return Moneo.PostPresencesMiseAJourStatut(idAgence, moneoPassword, presencesStatuts);
            }

            // The no-op case returns a default ResultatMoneo instead of null, so callers always
            // get an object back.
            return new ResultatMoneo();
        }

        public void ShowCompteRecevoirDialog(string idAgence, string userName, string moneoPassword, string licence)
        {
            // Each Show method passes its arguments straight to the matching Moneo dialog method
            // and returns nothing.
            Moneo.ShowCompteRecevoirDialog(idAgence, userName, moneoPassword, licence);
        }

        public void ShowFactureEventsDialog(string idAgence, string userName, string moneoPassword, string idExterne)
        {
            Moneo.ShowFactureEventsDialog(idAgence, userName, moneoPassword, idExterne);
        }

        public void ShowFraisDeplacementDialog(string idAgence, string userName, string moneoPassword)
        {
            Moneo.ShowFraisDeplacementDialog(idAgence, userName, moneoPassword);
        }

        public void ShowRemunerationMixteDialog(string idAgence, string userName, string moneoPassword)
        {
            Moneo.ShowRemunerationMixteDialog(idAgence, userName, moneoPassword);
        }

        public void ShowTachesDialog(string idAgence, string userName, string moneoPassword)
        {
            Moneo.ShowTachesDialog(idAgence, userName, moneoPassword);
        }

        public void ShowTarifHoraireDialog(string idAgence, string userName, string moneoPassword)
        {
            Moneo.ShowTarifHoraireDialog(idAgence, userName, moneoPassword);
        }

        public void ShutdownCefSharp()
        {
            // Delegates to Moneo's CefSharp shutdown.
            Moneo.ShutdownCefSharp();
        }

        public string UrlWebAgenceCompteRecevoir(string idAgence, string userName, string moneoPassword, string licence)
        {
            var urlAgence = Moneo.UrlWebAgenceCompteRecevoir(idAgence, userName, moneoPassword, licence);
            // Each UrlWebAgence method gets a Uri from Moneo and returns its AbsoluteUri text.
            return urlAgence.AbsoluteUri;
        }

        public string UrlWebAgenceFactureEvents(string idAgence, string userName, string moneoPassword, string idExterne)
        {
            var urlAgence = Moneo.UrlWebAgenceFactureEvents(idAgence, userName, moneoPassword, idExterne);
            return urlAgence.AbsoluteUri;
        }

        public string UrlWebAgenceFraisdeplacement(string idAgence, string userName, string moneoPassword)
        {
            var urlAgence = Moneo.UrlWebAgenceFraisdeplacement(idAgence, userName, moneoPassword);
            return urlAgence.AbsoluteUri;
        }

        public string UrlWebAgenceRemunerationMixte(string idAgence, string userName, string moneoPassword)
        {
            var urlAgence = Moneo.UrlWebAgenceRemunerationMixte(idAgence, userName, moneoPassword);
            return urlAgence.AbsoluteUri;
        }

        public string UrlWebAgenceTaches(string idAgence, string userName, string moneoPassword)
        {
            var urlAgence = Moneo.UrlWebAgenceTaches(idAgence, userName, moneoPassword);
            return urlAgence.AbsoluteUri;
        }

        public string UrlWebAgenceTarifHoraire(string idAgence, string userName, string moneoPassword)
        {
            var urlAgence = Moneo.UrlWebAgenceTarifHoraire(idAgence, userName, moneoPassword);
            return urlAgence.AbsoluteUri;
        }

        public void UpdateAgentNotification()
        {
            // The base folder is the parent of the current working directory, not of the assembly;
            // with a current directory of C:\App\Bin it becomes C:\App.
            var exePath = Directory.GetParent(Directory.GetCurrentDirectory()).FullName;
            var agentNotificationExecPath = Path.Combine(exePath, "Exec\\AgentNotification\\");
            var versionPath = Path.Combine(exePath, "Packages\\AgentNotification\\Version.txt");
            if (!File.Exists(versionPath)) return;
            // Version.txt holds key=value lines; "File=agent.zip" and "ProductName=X" on two lines
            // become "File=agent.zip,ProductName=X", then the dictionary {File: agent.zip,
            // ProductName: X}.
            var versionText = File.ReadAllText(versionPath);
            versionText = versionText.Replace(Environment.NewLine, ",");
            var dictionary = versionText.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(value => value.Split('=')).ToDictionary(pair => pair[0], pair => pair[1]);
            string file;
            // Without a File entry there is no package to extract, so nothing is changed.
            if (!dictionary.TryGetValue("File", out file)) return;

            var agentPath = Path.Combine(agentNotificationExecPath, _AgentNotificationFileName);
            if (File.Exists(agentPath))
            {
                // The installed executable's ProductName is compared with the version file; a
                // match means it is current and the method stops.
                var agentVersionInfo = FileVersionInfo.GetVersionInfo(agentPath);
                string productName;
                if (!dictionary.TryGetValue("ProductName", out productName)) return;
                if (agentVersionInfo.ProductName == productName) return;

                // Close agent process and delete directory
                if (!DeleteAgentNotification(agentNotificationExecPath))
                {
                    // Deletion failed, for example because the running agent holds the file, so
                    // matching processes are killed and deletion is tried once more.
                    var processName = Path.GetFileNameWithoutExtension(_AgentNotificationFileName);
                    foreach (Process agentProcess in Process.GetProcessesByName(processName))
                    {
                        // Only processes started from this exact path are killed, not other copies
                        // of the agent elsewhere on disk.
                        if (agentProcess.MainModule.FileName == agentPath)
                        {
                            agentProcess.Kill();
                            // Waits up to 2000 ms per process for it to exit before the retry.
                            agentProcess.WaitForExit(2000);
                        }
                    }
                    DeleteAgentNotification(agentNotificationExecPath);
                }
            }
            else
            {
                // With no executable present, whatever remains of the folder is removed; if the
                // folder does not exist the failure is caught inside DeleteAgentNotification.
                DeleteAgentNotification(agentNotificationExecPath);
            }

            // Extraction happens only when the folder is gone, so a failed second deletion leaves
            // the old files and skips extraction.
            if (!Directory.Exists(agentNotificationExecPath))
            {
                var zipFile = Path.Combine(exePath, "Packages\\AgentNotification", file);
                using (var zip = new ZipFile(zipFile))
                {
                    // Files are extracted into Exec rather than into the AgentNotification folder
                    // itself, so the archive's own folder layout decides where the executable
                    // lands.
                    zip.ExtractAll(Path.Combine(exePath, "Exec"));
                }
            }
        }

        /// <summary>
        /// Returns false instead of throwing on any error, including a locked file or a missing
        /// folder, which lets UpdateAgentNotification choose to kill processes and retry.
        /// </summary>
        private bool DeleteAgentNotification(string agentNotificationDirectoryPath)
        {
            try
            {
                var agentPath = Path.Combine(agentNotificationDirectoryPath, _AgentNotificationFileName);
                if (File.Exists(agentPath))
                {
                    File.Delete(agentPath);
                }
                DeleteDirectory(agentNotificationDirectoryPath);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Depth-first delete: files at each level are removed first, then subfolders recursively,
        /// then the now-empty folder. Throws if the target does not exist.
        /// </summary>
        public static void DeleteDirectory(string targetDirectory)
        {
            string[] files = Directory.GetFiles(targetDirectory);
            string[] dirs = Directory.GetDirectories(targetDirectory);

            foreach (string file in files)
            {
                // Clearing attributes first lets read-only files be deleted.
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            // Non-recursive delete works here because the loops above have already emptied the
            // folder.
            Directory.Delete(targetDirectory, false);
        }

        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // The input is hashed as UTF-8 bytes, so the same string always gives the same digest.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte becomes two lowercase hex digits (0x0A gives "0a"), so the 16-byte
                // digest yields a 32-character string.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
