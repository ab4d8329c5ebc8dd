/*
 * Declares the COM-visible contract that outside programs call to reach the Moneo services: agency
 * and system lookups, patient registration, presences, professionals, billing lots and account
 * statements, plus web dialogs, matching URL builders and a few utilities. Most calls carry
 * idAgence and moneoPassword as their first arguments, so no session is kept between calls in the
 * signatures themselves. Three history posts take a Service Bus connection string instead of
 * agency credentials. Results come back as Resultat and Response objects whose members COM clients
 * read through the interfaces in the Interfaces namespace.
 */
using System;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.Azure.ServiceBus;
using System.IO.Compression;

using System.Security.Authentication;

namespace Dorlemex.MoneoUtilities.ComLibrary {
    /// <summary>
    /// COM clients bind to this interface by this Guid. Changing it, or inserting, removing or
    /// reordering members, breaks clients compiled against the current layout, because COM calls
    /// interface members by slot position.
    /// </summary>
    [Guid("B232DC19-EB5B-42A9-B5FB-2F28B52C2BAF")]
    [ComVisible(true)]
    public interface IMoneoUtilities {
        /// <summary>
        /// Unlike most members, it takes no agency id or password and returns a plain string.
        /// </summary>
        string _StatutsPresencesNonFacturees();
        void SetMessageMoneoNonDisponible(string message);
        /// <summary>
        /// Unlike most calls here, it also takes a userName and an idDestinataire, and reports its
        /// outcome only as a bool.
        /// </summary>
        bool ConnectToAiguilleur(string idAgence, string userName, string moneoPassword, string idDestinataire);
        ResultatDeleteFacture DeleteFacture(string idAgence, string moneoPassword, FactureSuppression factureSuppression);
        ResultatInscription DeleteInscription(string idAgence, string moneoPassword, Inscription inscription);
        ResultatDeletePresence DeletePresence(string idAgence, string moneoPassword, PresencesAjout presencesAjout);
        /// <summary>
        /// Returns an event-args object when asked, instead of exposing a .NET event on the
        /// interface.
        /// </summary>
        EvenementMoneoEventArgs EvenementMoneorHandler();
        ResultatGetAgence GetAgence(string idAgence, string moneoPassword);
        /// <summary>
        /// Both statement calls take the last sequence number and a start index. The Calcul variant
        /// returns a separate result type.
        /// </summary>
        ResultatGetEtatsCompteRamq GetEtatsCompteRamq(string idAgence, string moneoPassword, int dernierNumeroSequence, int indiceDepart);
        ResultatGetEtatsCompteRamqCalcul GetEtatsCompteRamqCalcul(string idAgence, string moneoPassword, int dernierNumeroSequence, int indiceDepart);
        ResultatGetInformationInscriptionPatient GetInformationInscriptionPatient(string idAgence, string moneoPassword, string nam, string licenceMedecinFamille);
        ResultatGetPatientAdmissibilite GetPatientAdmissibilite(string idAgence, string moneoPassword, string nam);
        /// <summary>
        /// The last sync time is passed as a string, while the presence lists take DateTime.
        /// indiceDepart and maxResultats page the results.
        /// </summary>
        PatientDetailsResponse GetInscriptionMiseAJour(string idAgence, string moneoPassword, bool inscrit, string dateHeureDerniereSynchro, int indiceDepart, int maxResultats);
        ResultatGetSystemeParametre GetSystemeParametre(string idAgence, string moneoPassword);
        string InitilialiserJeton(string idAgence, string userName, string moneoPassword);
        bool Is64BitOperatingSystem();
        /// <summary>
        /// ListPresences takes a single date. V2 and V3 take a start and an end date, and V3
        /// replaces presenceSeulement with presencePrefactureeSeulement. Adding new parameter sets
        /// as new members leaves the existing slots unchanged.
        /// </summary>
        PresencesResponse ListPresences(string idAgence, string moneoPassword, DateTime datePresence, string licenceProfessionnel, bool PresenceSeulement, string codeLieuDispensation);
        PresencesResponse ListPresencesV2(string idAgence, string moneoPassword, DateTime dateDebutPresence, DateTime dateFinPresence, string licenceProfessionnel, bool presenceSeulement, bool nonFactureeSeulement, string codeLieuDispensation);
        PresencesResponse ListPresencesV3(string idAgence, string moneoPassword, DateTime dateDebutPresence, DateTime dateFinPresence, string licenceProfessionnel, bool presencePrefactureeSeulement, bool nonFactureeSeulement, string codeLieuDispensation);
        /// <summary>
        /// indiceDepart and maxResultats page the professionals. expandInfoPresences, the date
        /// range and statutsPresences shape the presence data that comes with them.
        /// </summary>
        ProfessionnelResultatRecherche ListProfessionnel(string idAgence, string moneoPassword, int indiceDepart, int maxResultats, bool expandInfoPresences, DateTime datePresence, DateTime datePresenceFin, string statutsPresences, string codeLieuDispensation);
        ProfessionnelDetailsResponse ListProfessionnelInfoInscription(string idAgence, string moneoPassword);
        string Md5Hash(string source);
        ResultatPatchProfilsFacturation PatchProfilsFacturation(string idAgence, string moneoPassword, ProfilsFacturationEdition profilsFacturationEdition);
        /// <summary>
        /// This and the other two history posts take a Service Bus connection string rather than
        /// agency credentials, and each returns a string.
        /// </summary>
        string PostFacturesHistorique(string ServiceBusConnectionString, HistoriqueFactures historiqueFactures);
        ResultatPostFacturesLotReception PostFacturesLotReception(string idAgence, string moneoPassword, string attestation, bool saveToDisk, LotClient lotClient);
        string PostFacturesMixteHistorique(string ServiceBusConnectionString, HistoriqueFacturesMixte historiqueFacturesMixte);
        string PostFacturesTarifHoraireHistorique(string ServiceBusConnectionString, HistoriqueFacturesTarifHoraire historiqueFacturesTarifHoraire);
        ResultatPostImportationFichierLieuDispensation PostImportationFichierLieuDispensation(string idAgence, string userName, string moneoPassword, string codeLieuDispensation, string codeSpecialiteMedicale, ImportationFichierFacture importationFichierFacture);
        string PostInscriptionCount(string idAgence, string moneoPassword, ProfessionnelNombreInscriptions professionnelNombreInscriptions);
        ResultatPostLotClientDetailRecevabilite PostLotClientDetailRecevabilite(string idAgence, string moneoPassword, bool saveToDisk, LotList lotList);
        ResultatPostLotReceptionResoumission PostLotReceptionResoumission(string idAgence, string moneoPassword, string idExterne, bool forcer);
        ResultatInscription PostNewInscription(string idAgence, string moneoPassword, Inscription inscription);
        ResultatPostPatientInscriptionSynchroniser PostPatientInscriptionSynchroniser(string idAgence, string moneoPassword, IdentificationPatient identificationPatient);
        ResultatPostProfessionnel PostProfessionnel(string idAgence, string moneoPassword, ProfessionnelCreation professionnelCreation);
        void PostSystemActivationConfirmer(string idAgence, string moneoPassword, string idExterneFonction);
        ResultatPostRapport PostRapport(string idAgence, string moneoPassword, PostRapport postRapport);
        ResultatMoneo PutIdentifiantAgp(string idAgence, string moneoPassword, IdentifiantAgp identifiantAgp);
        ResultatMoneo PutIdentifiantMachine(string idAgence, string moneoPassword, IdentifiantMachine identifiantMachine);
        ResultatInscription PutUpdateInscription(string idAgence, string moneoPassword, Inscription inscription, Inscription oldInscription);
        ResultatRenouvelerMotDePasse RenouvelerMotDePasse(string idAgence, string moneoPassword);
        string SendFacture(string idAgence, string moneoPassword, FactureMiseAJour factureMiseAJour);
        ResultatMoneo SendPresencesStatuts(string idAgence, string moneoPassword, PresencesStatuts presencesStatuts);
        /// <summary>
        /// Each Show*Dialog below has a UrlWebAgence* counterpart with the same parameters that
        /// returns a string instead of opening a dialog.
        /// </summary>
        void ShowCompteRecevoirDialog(string idAgence, string userName, string moneoPassword, string licence);
        void ShowFactureEventsDialog(string idAgence, string userName, string moneoPassword, string idExterne);
        void ShowFraisDeplacementDialog(string idAgence, string userName, string moneoPassword);
        void ShowRemunerationMixteDialog(string idAgence, string userName, string moneoPassword);
        void ShowTachesDialog(string idAgence, string userName, string moneoPassword);
        void ShowTarifHoraireDialog(string idAgence, string userName, string moneoPassword);
        void ShutdownCefSharp();
        void UpdateAgentNotification();
        string UrlWebAgenceCompteRecevoir(string idAgence, string userName, string moneoPassword, string licence);
        string UrlWebAgenceFactureEvents(string idAgence, string userName, string moneoPassword, string idExterne);
        string UrlWebAgenceFraisdeplacement(string idAgence, string userName, string moneoPassword);
        string UrlWebAgenceRemunerationMixte(string idAgence, string userName, string moneoPassword);
        string UrlWebAgenceTaches(string idAgence, string userName, string moneoPassword);
        string UrlWebAgenceTarifHoraire(string idAgence, string userName, string moneoPassword);
    }
}
