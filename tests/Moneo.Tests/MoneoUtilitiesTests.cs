/*
 * Drives the MoneoUtilities API end to end against a local Moneo HTTP server, one fact per family
 * of calls: agency and system parameters, RAMQ account statements, presences, professionals,
 * patient registrations, invoices, batches, file import, reports and session handling. A class
 * fixture resets the server's store and the token held by MoneoApi before the first test and after
 * the last, because the tests change that store. Each test instance opens a session in its
 * constructor, and every call then passes an agency number and password again. Assertions check
 * returned data and, for refused calls, HTTP status codes. The last fact reruns a call in a
 * separate AppDomain whose configuration points at a closed port.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using MoneoApi = Dorlemex.MoneoUtilities.ComLibrary.DataSource.Moneo;
using Utilitaires = Dorlemex.MoneoUtilities.ComLibrary.MoneoUtilities;

namespace Moneo.Tests
{
    /// <summary>
    /// Remet le stand-in Moneo (urlMoneo_ServiceDemande) à son fichier de données avant et après ces tests, qui changent son magasin.
    /// </summary>
    public sealed class MagasinMoneoInitial : IDisposable
    {
        /// <summary>
        /// Resetting here means the first test starts from the data file's contents, whatever an
        /// earlier run left in the store.
        /// </summary>
        public MagasinMoneoInitial() { Remettre(); }

        /// <summary>
        /// Runs after the class's last test, so the professional created, the presences deleted and
        /// the password renewed here do not carry over into later runs.
        /// </summary>
        public void Dispose() { Remettre(); }

        /// <summary>
        /// The store is reset first, then the token held by MoneoApi is cleared, so the next call
        /// opens a new session instead of reusing a token issued before the reset.
        /// </summary>
        private static void Remettre()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            MoneoApi.ResetToken();
        }
    }

    /// <summary>
    /// Les appels de MoneoUtilities comme l'hôte les fait, contre le stand-in Moneo (stubs/moneo, routes de utilities.js).
    /// </summary>
    public class MoneoUtilitiesTests : IClassFixture<MagasinMoneoInitial>
    {
        /// <summary>
        /// Agency 1001 with its password, and the licence of the professional whose presences and
        /// search result ("lavoie") the tests check.
        /// </summary>
        private const string Agence = "1001", MotDePasse = "demo123", Licence = "1123456";
        /// <summary>
        /// The presence, professional and report queries all use this day, and the status test also
        /// uses the day after it.
        /// </summary>
        private static readonly DateTime Jour = new DateTime(2024, 5, 6);
        /// <summary>
        /// xUnit builds a new instance of the class for each fact, so each test gets its own
        /// MoneoUtilities and its own session from the constructor.
        /// </summary>
        private readonly Utilitaires _utilitaires = new Utilitaires();

        public MoneoUtilitiesTests()
        {
            // The returned token is ignored here; the session test below shows it comes back empty
            // on a wrong password.
            _utilitaires.InitilialiserJeton(Agence, "demo", MotDePasse);
        }

        /// <summary>
        /// Checks for no error first, so a failed call fails on its error and not on a null
        /// Presences. The ids are then sorted, so the comparisons do not depend on the order the
        /// server returns them in.
        /// </summary>
        private static string[] Ids(PresencesResponse presences)
        {
            Assert.Null(presences.ResultatErreur);
            return presences.Presences.Select(p => p.IdExterne).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void Agence_identifiants_et_parametres_systeme()
        {
            Assert.Equal("Clinique médicale Démo", _utilitaires.GetAgence(Agence, MotDePasse).Agence.Nom);

            // Both PUTs change the agency record. Reading it again below shows the new AGP number
            // and the billing machine identifier.
            Assert.Null(_utilitaires.PutIdentifiantAgp(Agence, MotDePasse, new IdentifiantAgp { Identifiant = "AGP-NOUVEAU", MotDePasse = "x" }).ResultatErreur);
            Assert.Null(_utilitaires.PutIdentifiantMachine(Agence, MotDePasse, new IdentifiantMachine { Identifiant = "MACH-7", MotDePasse = "y" }).ResultatErreur);
            var agence = _utilitaires.GetAgence(Agence, MotDePasse).Agence;
            Assert.Equal("AGP-NOUVEAU", agence.NumeroAGP);
            Assert.Equal("MACH-7", agence.IdentifiantMachineFacturant.Identifiant);

            // The system parameters hold version 2 and two permitted functions; the first one's
            // external id is confirmed below.
            var parametres = _utilitaires.GetSystemeParametre(Agence, MotDePasse);
            Assert.Equal(2, parametres.ValidationVersion.VersionCourante);
            Assert.Equal(2, parametres.FonctionsPermiseCount);
            // A known function id confirms without throwing. An unknown id throws an exception
            // whose message contains "introuvable", so this call reports failure by exception and
            // not through ResultatErreur.
            _utilitaires.PostSystemActivationConfirmer(Agence, MotDePasse, parametres.GetFonctionPermiseByIndex(0).IdExterneFonction);
            Assert.Contains("introuvable", Record.Exception(() => _utilitaires.PostSystemActivationConfirmer(Agence, MotDePasse, "fonction-inconnue")).Message);
        }

        [Fact]
        public void Etats_de_compte_un_par_appel_bruts_et_calcules()
        {
            // Statements come one per call: (0, 0) returns sequence 41 and flags more results, and
            // (0, 1) reports none left.
            var premier = _utilitaires.GetEtatsCompteRamq(Agence, MotDePasse, 0, 0);
            Assert.Equal(41, premier.EtatCompteRamq.NumeroSequence);
            Assert.True(premier.AutresResultatsDisponibles);
            // Data holds the raw statement bytes; decoding them as UTF-8 exposes the number
            // 100000001 in the text.
            Assert.Contains("100000001", Encoding.UTF8.GetString(premier.EtatCompteRamq.Data));
            Assert.False(_utilitaires.GetEtatsCompteRamq(Agence, MotDePasse, 0, 1).AutresResultatsDisponibles);

            // Asked from sequence 41, the computed statement comes back with sequence 42.
            var calcul = _utilitaires.GetEtatsCompteRamqCalcul(Agence, MotDePasse, 41, 0).EtatCompteRamqCalcul;
            Assert.Equal(42, calcul.NumeroSequence);
            var explication = calcul.GetExplicationCalcul(0);
            Assert.Equal(2, explication.ProfessionnelsCount);
            // 2115 is the MontantPaye of the first line of the first payment of the first
            // professional in the first explanation.
            Assert.Equal(2115, explication.Professionnels[0].GetPaiement(0).GetLigne(0).MontantPaye);
        }

        [Fact]
        public void Presences_filtrees_par_statut_et_prefacture_puis_statuts_et_suppression()
        {
            // ListPresences : presenceSeulement => sans préfacture, sinon celles qui en ont une (diagnostics sans doublon)
            Assert.Equal(new[] { "pre-0001" }, Ids(_utilitaires.ListPresences(Agence, MotDePasse, Jour, Licence, true, "")));
            // With presenceSeulement false, only pre-0002 and pre-0003 come back, each with a
            // pre-invoice.
            var prefacturees = _utilitaires.ListPresences(Agence, MotDePasse, Jour, Licence, false, "");
            Assert.Equal(new[] { "pre-0002", "pre-0003" }, Ids(prefacturees));
            // pre-0002's pre-invoice carries two diagnostics, with no duplicate.
            Assert.Equal(2, prefacturees.Presences.Single(p => p.IdExterne == "pre-0002").PreFacture.DiagnosticsCount);
            // V2 non facturées : les statuts creee, prefacturee et enTraitement seulement (pre-0003 est facturee)
            Assert.Equal(new[] { "pre-0002" }, Ids(_utilitaires.ListPresencesV2(Agence, MotDePasse, Jour, Jour, Licence, false, true, "")));
            // V3 : toutes, ou celles qui ont une préfacture
            Assert.Equal(new[] { "pre-0001", "pre-0002", "pre-0003" }, Ids(_utilitaires.ListPresencesV3(Agence, MotDePasse, Jour, Jour, Licence, false, false, "")));
            // With both flags true, V3 returns only pre-0002.
            Assert.Equal(new[] { "pre-0002" }, Ids(_utilitaires.ListPresencesV3(Agence, MotDePasse, Jour, Jour, Licence, true, true, "")));

            var lendemain = Jour.AddDays(1);
            var statuts = new PresencesStatuts();
            // Marking pre-0004 facturee removes it from the next day's non-billed V2 list, which
            // is then empty.
            statuts.Add(new PresenceStatut { IdExterne = "pre-0004", Statut = "facturee" });
            Assert.Null(_utilitaires.SendPresencesStatuts(Agence, MotDePasse, statuts).ResultatErreur);
            Assert.Empty(Ids(_utilitaires.ListPresencesV2(Agence, MotDePasse, lendemain, lendemain, Licence, true, true, "")));
            // The same list with an unknown id added makes the whole send return 404.
            statuts.Add(new PresenceStatut { IdExterne = "pre-inconnue", Statut = "creee" });
            Assert.Equal(404, _utilitaires.SendPresencesStatuts(Agence, MotDePasse, statuts).HttpStatusCode);
            // Liste vide : rien n'est envoyé (même avec un mauvais mot de passe)
            var aucun = _utilitaires.SendPresencesStatuts(Agence, "faux", new PresencesStatuts());
            Assert.Null(aucun.ResultatErreur);
            // HttpStatusCode 0 with no error means no request was made, which is why the wrong
            // password "faux" is not refused.
            Assert.Equal(0, aucun.HttpStatusCode);

            // Deletion takes a PresencesAjout carrying only the external id.
            var suppression = new PresencesAjout();
            suppression.Add(new PresenceAjout { IdExterne = "pre-0005" });
            Assert.True(_utilitaires.DeletePresence(Agence, MotDePasse, suppression).Succes);
            // After pre-0005 is deleted, licence 1987654 has no presence left on Jour. A second
            // delete of the same id fails.
            Assert.Empty(Ids(_utilitaires.ListPresencesV3(Agence, MotDePasse, Jour, Jour, "1987654", false, false, "")));
            Assert.False(_utilitaires.DeletePresence(Agence, MotDePasse, suppression).Succes);
        }

        [Fact]
        public void Professionnels_creation_profils_et_nombre_d_inscriptions()
        {
            // Statuses are passed as one comma-separated string; the professional with Licence has
            // one presence and one pre-invoice in that range.
            var recherche = _utilitaires.ListProfessionnel(Agence, MotDePasse, 0, 10, true, Jour, Jour, "creee,prefacturee", "");
            var lavoie = recherche.Professionnels.Single(p => p.Licence == Licence);
            Assert.Equal(1, lavoie.InfoPresences.NombrePresences);
            Assert.Equal(1, lavoie.InfoPresences.NombrePrefactures);

            var creation = new ProfessionnelCreation { Licence = "1555555", Nom = "Nadeau", Prenom = "Paul", CodeSpecialiteMedicale = "22" };
            Assert.Null(_utilitaires.PostProfessionnel(Agence, MotDePasse, creation).ResultatErreur);
            // Posting the same licence again is refused with 409.
            Assert.Equal(409, _utilitaires.PostProfessionnel(Agence, MotDePasse, creation).HttpStatusCode);

            // Adds one principal fee-for-service billing profile at place 93001 to the new
            // professional.
            var profils = new ProfilsFacturationEdition { Licence = "1555555" };
            profils.AddProfilFacturation(new ProfilFacturationCreation { TypeCompteProfessionnel = "remunerationActe", CodeLieuDispensation = "93001", IsPrincipal = true });
            Assert.Null(_utilitaires.PatchProfilsFacturation(Agence, MotDePasse, profils).ResultatErreur);

            var nombre = new ProfessionnelNombreInscriptions { Licence = "1555555" };
            nombre.Add(new NombreInscriptions { DateDebut = "2024-01-01", DateFin = "2024-03-31", Nombre = 12 });
            nombre.Add(new NombreInscriptions { DateDebut = "2024-04-01", DateFin = "2024-06-30", Nombre = 5 });
            // Two periods, 12 + 5 = 17; the returned string contains that total.
            Assert.Contains("17", _utilitaires.PostInscriptionCount(Agence, MotDePasse, nombre));

            // Reading it back shows specialty code 22 as Pédiatrie, the single profile's place
            // code, and both registration periods.
            var nadeau = _utilitaires.ListProfessionnelInfoInscription(Agence, MotDePasse).ProfessionnelDetails.Single(p => p.Licence == "1555555");
            Assert.Equal("Pédiatrie", nadeau.SpecialiteMedicale.Description);
            Assert.Equal("93001", nadeau.ProfilsFacturation.Single().CodeLieuDispensation);
            Assert.Equal(2, nadeau.NombreInscriptions.Length);
        }

        [Fact]
        public void Admissibilite_et_inscriptions_de_patient()
        {
            Assert.Equal("admissible", _utilitaires.GetPatientAdmissibilite(Agence, MotDePasse, "TREM85520112").PatientAdmissibilite.StatutAdmissibilite);
            Assert.Equal("inadmissible", _utilitaires.GetPatientAdmissibilite(Agence, MotDePasse, "XXXX00000000").PatientAdmissibilite.StatutAdmissibilite);

            var inscription = new Inscription { Patient = new Patient { Nam = "TREM85520112", Nom = "Tremblay", Prenom = "Marie", LicenceMedecinFamille = Licence } };
            // One minute before now, in sortable local time; the update queries below use it as
            // their lower bound, so the registration made next falls after it.
            var avant = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-ddTHH:mm:ss");
            Assert.True(_utilitaires.PostNewInscription(Agence, MotDePasse, inscription).Success);
            // Registering the same patient again fails, with one processing message.
            var deja = _utilitaires.PostNewInscription(Agence, MotDePasse, inscription);
            Assert.False(deja.Success);
            Assert.Equal(1, deja.MessagesTraitementInscriptionCount);
            Assert.Equal(1, _utilitaires.GetInformationInscriptionPatient(Agence, MotDePasse, "TREM85520112", Licence).InformationsInscriptionCount);

            var modifiee = new Inscription { Patient = new Patient { Nam = "TREM85520112", Nom = "Tremblay", Prenom = "Marie-Ève", LicenceMedecinFamille = Licence } };
            // The update takes the new registration and the one it replaces.
            Assert.True(_utilitaires.PutUpdateInscription(Agence, MotDePasse, modifiee, inscription).Success);
            // With true, the updates since avant hold the one patient, with the new first name;
            // after the deletion, false returns the removed registration.
            var misesAJour = _utilitaires.GetInscriptionMiseAJour(Agence, MotDePasse, true, avant, 0, 10);
            Assert.Equal("Marie-Ève", misesAJour.PatientDetails.Single().Prenom);
            // With a single record, the maximum update time equals that record's time.
            Assert.Equal(misesAJour[0].DateHeureMajInscription, misesAJour.MaxMoneoDateHeureMajInscription);

            // Synchronizing by NAM alone, with no NAS, returns the patient's current details.
            var synchro = _utilitaires.PostPatientInscriptionSynchroniser(Agence, MotDePasse, new IdentificationPatient { PatientEdition = new PatientEdition { Nam = "TREM85520112", StrNas = null } });
            Assert.Equal("Marie-Ève", synchro.PatientDetail.Prenom);

            Assert.True(_utilitaires.DeleteInscription(Agence, MotDePasse, modifiee).Success);
            // A second delete of the same registration fails.
            Assert.False(_utilitaires.DeleteInscription(Agence, MotDePasse, modifiee).Success);
            Assert.Equal("TREM85520112", _utilitaires.GetInscriptionMiseAJour(Agence, MotDePasse, false, avant, 0, 10).PatientDetails.Single().Nam);
        }

        [Fact]
        public void Factures_envoi_et_suppression_par_id_puis_par_contenu()
        {
            // The preliminary total is sent as the string "58.30", and the server answers with it
            // as the number 58.30.
            var facture = new FactureMiseAJour { LicenceProfessionnel = Licence, TypeCompteProfessionnel = "remunerationActe", IdLieuDispensation = "93001", Patient = new Patient { Nam = "GAGJ70031514" }, StrMontantTotalPreliminaire = "58.30" };
            // SendFacture returns the raw JSON body, parsed here with Newtonsoft.
            var envoyee = Newtonsoft.Json.Linq.JObject.Parse(_utilitaires.SendFacture(Agence, MotDePasse, facture));
            Assert.Equal(58.30m, (decimal)envoyee["montantTotalPreliminaire"]);
            var idExterne = (string)envoyee["idExterne"];
            Assert.True(_utilitaires.DeleteFacture(Agence, MotDePasse, new FactureSuppression { IdExterne = idExterne }).Succes);

            // IdExterne inconnu (404) : nouvel essai par le contenu (professionnel, patient, dates de service de fac-0001)
            var contenu = new FactureClient { LicenceProfessionnel = Licence, Patient = new PatientEdition { Nam = "TREM85520112" } };
            contenu.AddLigneFacture(new LigneFactureClient { DateService = "2024-03-04" });
            // The first delete by content removes fac-0001. The second finds nothing to match, so
            // it returns 404 and Succes is false.
            Assert.True(_utilitaires.DeleteFacture(Agence, MotDePasse, new FactureSuppression { IdExterne = "inconnue", Facture = contenu }).Succes);
            var introuvable = _utilitaires.DeleteFacture(Agence, MotDePasse, new FactureSuppression { IdExterne = "inconnue", Facture = contenu });
            Assert.Equal(404, introuvable.HttpStatusCode);
            Assert.False(introuvable.Succes);
        }

        [Fact]
        public void Lot_reception_recevabilite_et_resoumission()
        {
            // A new Guid on each run gives the batch a file name no earlier run used.
            var lot = new LotClient { IdExterne = Guid.NewGuid(), Professionnel = new ProfessionnelLot { Licence = Licence, Nom = "Lavoie", Prenom = "Luc" } };
            var facture = new FactureClient { IdClient = "C-1", LicenceProfessionnel = Licence, Patient = new PatientEdition { Nam = "GAGJ70031514" }, StrIndiceMasseCorporelle = "27.5" };
            lot.AddFacture(facture);
            var recu = _utilitaires.PostFacturesLotReception(Agence, MotDePasse, "1", true, lot);
            Assert.Equal("recu", recu.Statut);
            // The batch as received is read back from the temp MoneoLots folder; the BMI string
            // "27.5" shows up there as the number 27.5.
            Assert.Contains("\"indiceMasseCorporelle\": 27.5", File.ReadAllText(Path.Combine(Path.GetTempPath(), "MoneoLots", $"{lot.IdExterne}.json")));

            var lots = new LotList();
            lots.AddLotIdentifiants(lot.IdExterne.ToString());
            lots.AddLotIdentifiants("lot-inconnu");
            // Results follow the order of the ids. An unknown id gets its own entry with status
            // "inconnu" instead of failing the call.
            var detail = _utilitaires.PostLotClientDetailRecevabilite(Agence, MotDePasse, false, lots);
            Assert.Equal(2, detail.Count);
            Assert.Equal("C-1", detail[0].GetDemande(0).IdClient);
            Assert.Equal("inconnu", detail[1].Statut);

            // Resubmitting with false is refused with 409; with true it is accepted.
            Assert.Equal(409, _utilitaires.PostLotReceptionResoumission(Agence, MotDePasse, lot.IdExterne.ToString(), false).HttpStatusCode);
            Assert.Null(_utilitaires.PostLotReceptionResoumission(Agence, MotDePasse, lot.IdExterne.ToString(), true).ResultatErreur);
        }

        [Fact]
        public void Importation_de_fichier_et_rapport()
        {
            var fichier = Path.GetTempFileName();
            // Two rows of licence, service date and NAM, separated by semicolons.
            File.WriteAllText(fichier, "1123456;2024-05-06;TREM85520112\n1123456;2024-05-06;GAGJ70031514\n");
            Assert.Null(_utilitaires.PostImportationFichierLieuDispensation(Agence, "demo", MotDePasse, "93001", "00", new ImportationFichierFacture { FilePath = fichier }).ResultatErreur);
            File.WriteAllText(fichier, "");
            // The same file once emptied is refused with 400.
            Assert.Equal(400, _utilitaires.PostImportationFichierLieuDispensation(Agence, "demo", MotDePasse, "93001", "00", new ImportationFichierFacture { FilePath = fichier }).HttpStatusCode);

            var rapport = new PostRapport { Code = "presences", FormatSortie = "csv" };
            rapport.AddParametre(new PostRapportValeurParametre { Nom = "licenceProfessionnel", Valeur = Licence });
            rapport.AddParametre(new PostRapportValeurParametre { Nom = "statut", Valeur = "creee" });
            // The CSV has a header and one row, pre-0001, the only creee presence for Licence. Two
            // elements after the split mean there is no trailing newline.
            var lignes = _utilitaires.PostRapport(Agence, MotDePasse, rapport).ContentAsString.Split('\n');
            Assert.Equal(2, lignes.Length);
            Assert.StartsWith("1;pre-0001;", lignes[1]);
        }

        [Fact]
        public void Renouvellement_du_mot_de_passe_mauvais_mot_de_passe_et_serveur_injoignable()
        {
            // Agency 1002 uses its own user and password.
            Assert.NotEmpty(_utilitaires.InitilialiserJeton("1002", "autre", "autre"));
            // Renewal returns the new password.
            var nouveau = _utilitaires.RenouvelerMotDePasse("1002", "autre").MotDePasseRenouvele.MotDePasse;
            // Le nouveau mot de passe ouvre sa session dès le premier appel; le jeton de l'ancien est refusé
            Assert.Equal("Polyclinique Autre", _utilitaires.GetAgence("1002", nouveau).Agence.Nom);
            // After renewal, the old password is refused with 401.
            Assert.Equal(401, _utilitaires.GetAgence("1002", "autre").HttpStatusCode);

            // Mauvais mot de passe après une bonne ouverture de session : jeton vide, et l'erreur du serveur dans le résultat
            Assert.Equal(string.Empty, _utilitaires.InitilialiserJeton(Agence, "demo", "faux"));
            var refus = _utilitaires.GetAgence(Agence, "faux");
            Assert.Equal(401, refus.HttpStatusCode);
            Assert.Equal("Authentification refusée", refus.ResultatErreur.MessageErreur.Fr);

            // Compte de service (svcmediram-{agence}) quand aucun utilisateur n'est donné
            MoneoApi.ResetToken();
            // Clearing the token first makes this open a new session under the service account
            // name.
            Assert.NotEmpty(_utilitaires.InitilialiserJeton(Agence, "svcmediram-1001", "svc1001"));
            MoneoApi.ResetToken();
            // With the token cleared again, GetAgence succeeds with the service password alone.
            Assert.Null(_utilitaires.GetAgence(Agence, "svc1001").ResultatErreur);

            // Serveur injoignable (urlMoneo_ServiceDemande sur un port fermé, dans un domaine à part) : jeton vide, message de l'hôte, 503
            var config = Path.Combine(Path.GetTempPath(), "MoneoInjoignable.config");
            // Copies the current configuration, with the server URL replaced by port 1 on
            // localhost.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace(ConfigurationManager.AppSettings["urlMoneo_ServiceDemande"], "http://127.0.0.1:1/"));
            // ConfigurationManager reads the configuration file once per AppDomain, so only a new
            // domain picks up the changed URL. The same base directory lets it load the same
            // assemblies.
            var domaine = AppDomain.CreateDomain("MoneoInjoignable", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack needs a static method that captures nothing; its result comes back
                // through SetData and GetData as a string.
                domaine.DoCallBack(AppelerSansServeur);
                // An empty token before the first bar, then status 503 and the message set in the
                // host.
                Assert.Equal("|503|Moneo est en panne", domaine.GetData("resultat"));
            }
            finally
            {
                // Unloading in finally frees the domain even when the assertion fails.
                AppDomain.Unload(domaine);
            }
        }

        /// <summary>
        /// Runs inside the other domain; the constants and Jour are set up again there.
        /// </summary>
        private static void AppelerSansServeur()
        {
            var utilitaires = new Utilitaires();
            // The message has to be set before any call, so that it appears in the 503 result.
            utilitaires.SetMessageMoneoNonDisponible("Moneo est en panne");
            var jeton = utilitaires.InitilialiserJeton(Agence, "demo", MotDePasse);
            var panne = utilitaires.ListPresencesV3(Agence, MotDePasse, Jour, Jour, Licence, false, false, "");
            AppDomain.CurrentDomain.SetData("resultat", $"{jeton}|{panne.HttpStatusCode}|{panne.ResultatErreur.MessageErreur.Fr}");
        }
    }
}
