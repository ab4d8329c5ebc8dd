/*
 * Drives MoneoClient end to end, one test per job plus rule and error cases, and checks results
 * both through the client's controllers and by reading the host's tables with SQL. Each test first
 * resets or publishes server data through Hote, then starts a client with Hote.Demarrer or runs an
 * isolated host through HoteIsole.Executer, and asserts on the returned state. The private helpers
 * build one invoice shape, a validation context and published validations, and they all use the
 * same specialty code "00", agreement 1, so the invoices match the published validations. Tests
 * share server and database state, so each one resets what it reads before it acts.
 */
using System;
using System.Linq;
using DorleMex.Moneo.Client.DataSource.Requete;
using DorleMex.Moneo.Client.Model;
using DorleMex.Moneo.Client.Model.Validation;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using Xunit;
using CodeFacturationValidation = DorleMex.Moneo.Commun.Model.CodeFacturationValidation;
using DateEffective = DorleMex.Moneo.Commun.Model.Validation.DateEffective;
using ElementServeur = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;
using RequeteServeur = DorleMex.Moneo.Commun.DataSource.Requete;
using RouteMoneo = DorleMex.Moneo.Commun.DataSource.Route.Moneo;
using SpecialiteServeur = DorleMex.Moneo.Commun.Model.SpecialiteMedicale;
using ValidationServeur = DorleMex.Moneo.Commun.Model.Validation.Validation;

namespace Moneo.Tests
{
    /// <summary>
    /// Les travaux de MoneoClient tels que l'hôte les appelle, contre les stand-ins (stubs/start.sh) et la base
    /// Firebird de l'hôte (stubs/firebird/setup.sh). Données : stubs/moneo/donnees.json, stubs/dorlemex/donnees.json.
    /// </summary>
    public class MoneoClientTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so StandIns.Demarrer runs before every test
        /// and not just once for the class.
        /// </summary>
        public MoneoClientTests() => StandIns.Demarrer();

        #region Factures et validations de test

        /// <summary>Facture d'un omnipraticien (00, entente 1) : une ligne par code, le 2024-05-06.</summary>
        private static Facture Facture(string nam, params int[] codes)
        {
            // The same specialty object goes on the professional and on each line's billing code,
            // and it matches the specialty given to codes in Validation below.
            var omni = new SpecialiteMedicale { Code = "00", NumeroEntente = 1 };
            var facture = new Facture
            {
                IdClient = "F1",
                Professionnel = new Professionnel { Licence = "1123456", Nom = "Lavoie", Prenom = "Luc", SpecialiteMedicale = omni },
                Patient = new Patient { Nam = nam, Nom = "TREMBLAY", Prenom = "MARIE", Sexe = "feminin", DateNaissance = new DateTime(1985, 2, 1) }
            };
            // Each code gets its own line with IdClient "L" plus the code, which is the key in
            // rule paths: code 8858 gives "Facture.LignesFacture[IdClient=L8858]".
            foreach (var code in codes)
                facture.AddFactureLigne(new FactureLigne { IdClient = "L" + code, Numero = 1, DateService = new DateTime(2024, 5, 6), CodeFacturation = new CodeFacturation { Code = code, SpecialiteMedicale = omni } });
            return facture;
        }

        /// <summary>
        /// NamInvalide is NamValide without its last character; J04 expects validation "1" to flag
        /// it on Facture.Patient.Nam.
        /// </summary>
        private const string NamValide = "TREM85520118", NamInvalide = "TREM8552011";

        /// <summary>
        /// Runs one whole-invoice validation through the started client's ValidationControleur;
        /// regler may adjust the context before the call.
        /// </summary>
        private static ResultatValidation Valider(DorleMex.Moneo.Client.MoneoClient client, Facture facture, Action<ContexteValidation> regler = null)
        {
            var contexte = new ContexteValidation { Facture = facture };
            // SansArret is set before regler runs, so a test's regler can still change it or any
            // other Portee setting.
            contexte.Portee.SansArret = true;
            regler?.Invoke(contexte);
            return client.ValidationControleur.ValiderFacture(contexte);
        }

        /// <summary>Une validation publiée pour des codes de l'omnipraticien.</summary>
        private static ValidationServeur Validation(string numero, string type, Regle regle, params int[] codes)
        {
            // A null rule becomes an empty Regle, and a validation with no codes gets Base true;
            // DateEffectiveValide("5", 8858) passes one code, so Base is false.
            var validation = new ValidationServeur { Numero = numero, Type = type, Description = type, Source = "Dorlemex", DateDebut = new DateTime(2015, 1, 1), Regle = regle ?? new Regle(), Base = codes.Length == 0 };
            foreach (var code in codes)
                validation.CodesFacturation.Add(new CodeFacturationValidation { Code = code, SpecialiteMedicale = new SpecialiteServeur { Code = "00", NumeroEntente = 1 }, IsExclus = false });
            return validation;
        }

        /// <summary>La date effective du code (sans elle, le code est refusé).</summary>
        private static ValidationServeur DateEffectiveValide(string numero, int code)
            => Validation(numero, "ramqDateEffectiveCodeFacturation", new Regle { DateEffective = new DateEffective { DateDebut = new DateTime(2015, 1, 1) } }, code);

        #endregion

        #region Un test par travail

        [Fact]
        public void J01_Connexion_MauvaisMotDePasseSignale_PuisClientUtilisable_JetonDonneAccepte()
        {
            // J01 counts 3 invoices, so the Moneo server data is reset first.
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            // A new client reports this status before Initialiser has run.
            Assert.Equal("Initialisation en cours...", new DorleMex.Moneo.Client.MoneoClient().Statut);
            // The token comes straight from the authentication route so that the third call can
            // sign in with a token and no password.
            var jeton = RouteMoneo.GetAuthentification(Hote.Agence, "secretaire", "secret").Token;

            HoteIsole.Executer(hote =>
            {
                // A wrong password must come back as state (failure flag, closed session, message,
                // non-empty status) rather than as an exception, and the same host then accepts a
                // second Initialiser call.
                var refuse = hote.Initialiser(true, false, motDePasse: "mauvais");
                Assert.True(refuse.EchecMoneo);
                Assert.False(refuse.SessionMoneoOuverte);
                Assert.Contains("Authentification refusée", refuse.MessageMoneo);
                Assert.False(string.IsNullOrEmpty(refuse.Statut));

                var accepte = hote.Initialiser(true, false);
                Assert.True(accepte.SessionMoneoOuverte);
                Assert.Equal(3, accepte.NombreFactures);
                return 0;
            });
            // Password null with a token still opens the session and lists the same 3 invoices.
            var parJeton = HoteIsole.Executer(hote => hote.Initialiser(false, false, motDePasse: null, jeton: jeton));
            Assert.False(parJeton.EchecMoneo);
            Assert.Equal(3, parJeton.NombreFactures);
        }

        [Fact]
        public void J02_ParametresSysteme_VersionDesValidationsDuServeur()
        {
            Hote.Publier();
            var arguments = Hote.Arguments(true, false);
            var client = new DorleMex.Moneo.Client.MoneoClient();

            // Initialiser fills the arguments object, which is read back below.
            client.Initialiser(arguments);

            Assert.False(client.MoneoApiAuthentificationFailed, client.MoneoApiAuthentificationFailedErrorMessage);
            // After Initialiser the arguments hold server validation version 2 while the system
            // parameters report next version 3.
            Assert.Equal(2, arguments.ValidationVersionServeur);
            var parametres = client.MoneoControleur.GetSystemeParametre();
            Assert.Equal(3, parametres.Validations.ProchaineVersion);
            Assert.Equal(new[] { "validationMoneo", "referentielMoneo" }, parametres.FonctionsPermise.Select(f => f.Fonction));
            Assert.Contains(parametres.Versions, v => v.Application == "MoneoClient");
        }

        [Fact]
        public void J03_CacheDesValidations_NouveautesStockees_SuppressionsRetirees_PuisCacheLocalSeul()
        {
            Hote.Publier();
            Hote.Demarrer();
            // After the default publication the local cache holds validations 1 to 4 at version 2.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Hote.Lire("SELECT NUMERO FROM VALIDATION ORDER BY NUMERO"));
            Assert.Equal(new[] { "2" }, Hote.Lire("SELECT VALEUR FROM MEDPARM WHERE ID_MEDPARM = 'VERSION_VALIDATION'"));

            // One deletion and one addition, then a publish, move the server to version 3.
            RouteMoneo.DeleteValidation(new RequeteServeur.DeleteValidationRequete { IdExterne = "val-0002" });
            RouteMoneo.PostValidation(new RequeteServeur.PostValidationRequete { validation = DateEffectiveValide("5", 8858) });
            RouteMoneo.PostPublier();
            // The next start removes validation 2, stores 5 and records version 3, so the cache
            // follows the server's changes.
            Hote.Demarrer();
            Assert.Equal(new[] { "1", "3", "4", "5" }, Hote.Lire("SELECT NUMERO FROM VALIDATION ORDER BY NUMERO"));
            Assert.Equal(new[] { "3" }, Hote.Lire("SELECT VALEUR FROM MEDPARM WHERE ID_MEDPARM = 'VERSION_VALIDATION'"));

            // Validation 5 is removed locally, its codes first and then the validation itself,
            // while the server version stays 3.
            Hote.Executer("DELETE FROM VALIDATIONCODEFACT WHERE NUMERO = 5", "DELETE FROM VALIDATION WHERE NUMERO = 5");
            Hote.Demarrer();
            // The restart does not bring 5 back: with the version unchanged, only the local cache
            // is used.
            Assert.Equal(new[] { "1", "3", "4" }, Hote.Lire("SELECT NUMERO FROM VALIDATION ORDER BY NUMERO"));
        }

        [Fact]
        public void J04_ValiderFacture_ReglesEnfreintes()
        {
            Hote.Publier();
            var client = Hote.Demarrer();

            // Code 8857 with the invalid NAM and no diagnostic is expected to break two rules.
            var resultat = Valider(client, Facture(NamInvalide, 8857));

            Assert.False(resultat.Succes);
            // Broken rules come in this order: validation "2" at index 0, then "1" at index 1.
            Assert.Equal(new[] { "2", "1" }, resultat.ReglesEnfreintes.Select(r => r.NumeroValidation));
            // Index 1 is the NAM rule, whose exclusion is not allowed.
            var nam = resultat.GetRegleEnfreinteByIndex(1);
            Assert.Equal("Facture.Patient.Nam", nam.Propriete);
            Assert.False(nam.ExclusionPermise);
            Assert.False(string.IsNullOrEmpty(nam.NomValidation));
            Assert.False(string.IsNullOrEmpty(nam.MessageValidation));
            Assert.Equal("dorlemexNamValide", nam.Validation.Type);
            // The diagnostics rule at index 0 may be excluded, unlike the NAM rule.
            Assert.Equal("Facture.Diagnostics", resultat.GetRegleEnfreinteByIndex(0).Propriete);
            Assert.True(resultat.GetRegleEnfreinteByIndex(0).ExclusionPermise);
        }

        [Fact]
        public void J05_Exclusions_AjoutRechercheListeRetrait_EtValidationExclueNonSignalee()
        {
            Hote.Publier();
            var validation = Hote.Demarrer().ValidationControleur;

            // "2" is stored as a persistent exclusion, "1" as a temporary one.
            validation.AddValidationExclue(new ValidationExclue { Numero = "2", IsTemporaire = false });
            validation.AddValidationExclue(new ValidationExclue { Numero = "1", IsTemporaire = true });

            Assert.True(validation.FindValidationExclueParNumero("2"));
            Assert.Equal(2, validation.ValidationExcluesCount());
            Assert.Equal("1", validation.GetValidationExclueByIndex(1).Numero);
            // Exclusion is permitted for "2" but not for "1", which agrees with ExclusionPermise
            // in J04.
            Assert.True(validation.IsValidationExclusionPermise("2"));
            Assert.False(validation.IsValidationExclusionPermise("1"));
            var contexte = new ContexteValidation { Facture = Facture(NamInvalide, 8857) };
            contexte.Portee.SansArret = true;
            // With both numbers excluded, the invoice that broke two rules in J04 breaks none,
            // even for "1", whose exclusion is not permitted.
            Assert.Empty(validation.ValiderFacture(contexte).ReglesEnfreintes);

            // Only the persistent exclusion "2" is removed; the temporary "1" stays, so the count
            // goes from 2 to 1.
            validation.RemoveAllValidationExcluesPersistante();
            Assert.False(validation.FindValidationExclueParNumero("2"));
            Assert.Equal(1, validation.ValidationExcluesCount());
            validation.RemoveValidationExclueParNumero("1");
            Assert.Equal(0, validation.ValidationExcluesCount());
            // The same context is validated again after the exclusions are gone, and both rules
            // are reported once more.
            Assert.Equal(2, validation.ValiderFacture(contexte).ReglesEnfreintes.Count);
        }

        [Fact]
        public void J06_References_MiseAJourDesTablesLocalesSousVerrou()
        {
            // Reference tables are reset so the versions and rows below come only from this run.
            Hote.ReinitialiserReferences();

            var etat = HoteIsole.Executer(hote => hote.Initialiser(false, true));

            Assert.False(etat.EchecDorlemex, etat.MessageDorlemex);
            Assert.True(etat.MajReferencesEstActive);
            Assert.True(etat.JetonDorlemexObtenu);
            // After Initialiser with its second argument true, the diagnosis table holds the three
            // codes from the reference data.
            Assert.Equal(new[] { "25000", "4019", "7840" }, Hote.Lire("SELECT ID_CODEDIAG FROM CODEDIAG ORDER BY 1"));
            Assert.Equal(new[] { "DIABÈTE DE TYPE 2 SANS COMPLICATION" }, Hote.Lire("SELECT DESCRIPTION FROM CODEDIAG WHERE ID_CODEDIAG = '25000'"));
            Assert.Equal(new[] { "LAVAL" }, Hote.Lire("SELECT VILLE FROM REFERANT WHERE ID_CODESPEC = '06'"));
            Assert.Equal(new[] { "2", "2", "1" }, Hote.Lire("SELECT NOVERSION FROM REFERENCESOURCE ORDER BY ORDRE"));
            // The lock table is empty afterwards, so the update releases its lock when done.
            Assert.Empty(Hote.Lire("SELECT NOMVERROU FROM VERROU"));
        }

        [Fact]
        public void J07_ListerFactures()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            var moneo = Hote.Demarrer().MoneoControleur;

            var reponse = moneo.GetFactures(new GetFacturesRequete());

            // Without sorting, the invoices come back in the order fac-0001, fac-0002, fac-0003.
            Assert.Equal(new[] { "fac-0001", "fac-0002", "fac-0003" }, reponse.Factures.Select(f => f.IdExterne));
            var facture = reponse.GetFactureByIndex(1);
            Assert.Equal("Gagnon", facture.Patient.Nom);
            // The second invoice is not receivable and carries one explanatory message, code 70.
            Assert.Equal("nonRecevable", facture.Recevabilite.Statut);
            Assert.Equal(15804, facture.GetLigneFactureByIndex(0).CodeFacturation.Code);
            Assert.Equal(70, facture.Recevabilite.MessagesExplicatifs.Single().Code);

            // Sorting by numeroRAMQ in descending order reverses the list.
            var tri = moneo.GetFactures(new GetFacturesRequete { TrierPar = "numeroRAMQ", Ordre = "descendant" });
            Assert.Equal(new[] { "fac-0003", "fac-0002", "fac-0001" }, tri.Factures.Select(f => f.IdExterne));
        }

        [Fact]
        public void J08_ChercherPatients()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);

            var reponse = Hote.Demarrer().MoneoControleur.GetPatients(new GetPatientsRequete { Nom = "gag" });

            var patient = reponse.GetPatientByIndex(0);
            Assert.Equal(1, reponse.PatientsCount());
            Assert.Equal(new object[] { "pat-0002", "Jean", "GAGJ70031514", new DateTime(1970, 3, 15) }, new object[] { patient.IdExterne, patient.Prenom, patient.Nam, patient.DateNaissance });
        }

        [Fact]
        public void J09_ConcilierFacture()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            var moneo = Hote.Demarrer().MoneoControleur;

            Assert.True(moneo.PostFacturesConcilier(new PostFactureConcilierRequete { IdExterne = "fac-0001" }));

            // Spaces are removed so the check on the stored JSON does not depend on how it is
            // formatted.
            Assert.Contains("\"concilie\":true", Hote.Telecharger(Hote.PortMoneo, "_stub/magasin").Replace(" ", ""));
            // L'erreur de Moneo (MoneoErreur) est rendue en texte
            var inconnue = Record.Exception(() => moneo.PostFacturesConcilier(new PostFactureConcilierRequete { IdExterne = "inconnue" }));
            // An unknown id raises an exception whose text is the server error message, then
            // Status and Type, each followed by a newline.
            Assert.Equal("Facture introuvable\nStatus: 404\nType: erreur\n", inconnue.Message);
        }

        [Fact]
        public void J10_ConcilierFactureNonRecevable()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);

            var facture = Hote.Demarrer().MoneoControleur.PostFacturesConcilierNonRecevable(new PostFactureConcilierNonRecevableRequete { IdExterne = "fac-0002" });

            Assert.Equal("fac-0002", facture.IdExterne);
            Assert.Equal("nonRecevable", facture.Recevabilite.Statut);
            Assert.Equal("Gagnon", facture.Patient.Nom);
        }

        [Fact]
        public void J11_NettoyerPatient()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            var moneo = Hote.Demarrer().MoneoControleur;

            // Three cases in turn: a patient that can be cleaned, one with an active invoice, and
            // an id that does not exist.
            var nettoye = moneo.PostCleanPatient(new PostCleanPatientRequete { IdExterne = "pat-0003" });
            var actif = moneo.PostCleanPatient(new PostCleanPatientRequete { IdExterne = "pat-0002" });
            var inconnu = moneo.PostCleanPatient(new PostCleanPatientRequete { IdExterne = "pat-9999" });

            Assert.True(nettoye.Success);
            // Once cleaned, the patient is no longer found by a name search.
            Assert.Equal(0, moneo.GetPatients(new GetPatientsRequete { Nom = "Côté" }).PatientsCount());
            // A patient with an active invoice fails with HasActiveFacture set and is not reported
            // as not found.
            Assert.Equal(new[] { false, true, false }, new[] { actif.Success, actif.HasActiveFacture, actif.IsPatientNotFound });
            Assert.Equal(new[] { false, true }, new[] { inconnu.Success, inconnu.IsPatientNotFound });
        }

        #endregion

        #region Règles et cas d'erreur

        [Fact]
        public void Regles_FactureConforme_PuisCodeSansDateEffectiveEtNamInvalide()
        {
            Hote.Publier();
            var client = Hote.Demarrer();
            // One diagnostic and one consumed drug are added so that the invoice meets every
            // default rule.
            var conforme = Facture(NamValide, 8857);
            conforme.AddDiagnostic(new Diagnostic { Code = "4019" });
            conforme.LignesFacture[0].DetailDentiste = new DetailFactureLigneDentiste();
            conforme.LignesFacture[0].DetailDentiste.AddMedicamentConsomme(new Medicament { TypeIdentifiantMedicamentConsomme = "DIN", MedicamentConsomme = "02242963" });

            Assert.True(Valider(client, conforme).Succes);

            var resultat = Valider(client, Facture(NamInvalide, 8858));
            // Code 8858 breaks a rule that has no validation number, so null is mapped to an empty
            // string, followed by the NAM rule "1".
            Assert.Equal(new[] { "", "1" }, resultat.ReglesEnfreintes.Select(r => r.NumeroValidation ?? ""));
            // The line is named by its IdClient in the path: code 8858 gives L8858.
            Assert.Equal("Facture.LignesFacture[IdClient=L8858].CodeFacturation.Code", resultat.GetRegleEnfreinteByIndex(0).Propriete);
        }

        [Fact]
        public void Regles_SuggestionDeCorrectionDuPatient()
        {
            Hote.Publier();
            var facture = Facture(NamValide, 8857);
            // The sex is changed to masculin so that rule "1" is broken and a correction is
            // offered.
            facture.Patient.Sexe = "masculin";

            var client = Hote.Demarrer();
            var resultat = Valider(client, facture, c => c.Portee.Couverture = ValidationCouvertureEnumeration.ligneFacture);

            var regle = resultat.ReglesEnfreintes.Single(r => r.NumeroValidation == "1");
            Assert.Equal("suggestionCorrectionAutomatique", regle.Suggestion.TypeSuggestion);
            // The suggested patient restores feminin and the birth date from Facture.
            Assert.Equal(new object[] { "feminin", new DateTime(1985, 2, 1) }, new object[] { regle.Suggestion.Patient.Sexe, regle.Suggestion.Patient.DateNaissance });

            // Nom à préfixe « SAINT- » : le NAM en porte « ST », rien à corriger
            var saint = Facture("STPM85520113", 8857);
            saint.Patient.Nom = "SAINT-PIERRE";
            Assert.DoesNotContain(Valider(client, saint, c => c.Portee.Couverture = ValidationCouvertureEnumeration.ligneFacture).ReglesEnfreintes, r => r.NumeroValidation == "1");
        }

        [Fact]
        public void Regles_SupplementSuggere_AvecTexteDeConfirmation()
        {
            // No codes and no rule are given, so the validation is a base validation.
            var validation = Validation("20", "dorlemexSupplementSoinsUrgents", null);
            Hote.Publier(validation);
            var facture = Facture(NamValide, 8857);
            facture.Professionnel.SpecialiteMedicale = new SpecialiteMedicale { Code = "03", NumeroEntente = 1 };
            // Specialty "03", role 2 and the changed service date are the conditions under which
            // validation "20" suggests element 1810.
            facture.LignesFacture[0].Role = 2;
            facture.LignesFacture[0].DateService = new DateTime(2024, 5, 4);

            var regle = Valider(Hote.Demarrer(), facture).ReglesEnfreintes.Single(r => r.NumeroValidation == "20");

            Assert.Equal("suggestionSupplement", regle.Suggestion.TypeSuggestion);
            Assert.Equal(1810, regle.Suggestion.GetElementContexteByIndex(0).Code);
            // A suggested supplement comes with a confirmation text for the user.
            Assert.False(string.IsNullOrEmpty(regle.TexteConfirmation));

            // Sans professionnel (spécialité inconnue), pas de supplément des soins urgents
            facture.Professionnel = null;
            // The same invoice without a professional no longer triggers validation "20".
            Assert.DoesNotContain(Valider(Hote.Demarrer(), facture).ReglesEnfreintes, r => r.NumeroValidation == "20");
        }

        [Fact]
        public void Regles_ReferantAutreRequis_UnSeulChampSuffit()
        {
            Hote.Publier(Validation("40", "dorlemexReferantAutreRequis", null, 8857));
            var client = Hote.Demarrer();
            var parLicence = Facture(NamValide, 8857);
            // Only the licence is filled in on the referring professional, and that alone clears
            // rule "40".
            parLicence.LignesFacture[0].ReferenceProfessionnel = new ProfessionnelReference { Licence = "1234567" };

            Assert.Contains(Valider(client, Facture(NamValide, 8857)).ReglesEnfreintes, r => r.NumeroValidation == "40");
            Assert.DoesNotContain(Valider(client, parLicence).ReglesEnfreintes, r => r.NumeroValidation == "40");
        }

        [Fact]
        public void Regles_ExclusiveParElementContexte_AppliqueeAuxLignesSansCetElement()
        {
            var exclusive = Validation("41", "dorlemexHeureDebutServiceRequiseElementContexte", null);
            // Base is set back to false after Validation set it to true because no codes were
            // given.
            exclusive.Base = false;
            exclusive.IsElementContexteExclus = true;
            exclusive.ElementsContexte.Add(new ElementServeur { Code = 1100, SpecialiteMedicale = new SpecialiteServeur { Code = "00", NumeroEntente = 1 } });
            Hote.Publier(exclusive);
            var client = Hote.Demarrer();
            Facture AvecElement(int code)
            {
                var facture = Facture(NamValide, 8857);
                facture.LignesFacture[0].AddElementContexte(new ElementContexte { Code = code });
                return facture;
            }

            // With IsElementContexteExclus, a line with element 1052 breaks rule "41" while a line
            // with the listed element 1100 does not.
            Assert.Contains(Valider(client, AvecElement(1052)).ReglesEnfreintes, r => r.NumeroValidation == "41");
            Assert.DoesNotContain(Valider(client, AvecElement(1100)).ReglesEnfreintes, r => r.NumeroValidation == "41");
        }

        [Fact]
        public void Regles_HistoriqueSuperieurRequis()
        {
            var historique = Validation("30", "dorlemexDiagnosticRequis", null, 8857);
            // The validation needs patient-level history, which the context lacks unless a test's
            // regler sets it.
            historique.NiveauHistorique = NiveauHistoriqueEnumeration.patient;
            Hote.Publier(historique);
            var client = Hote.Demarrer();

            var sansHistorique = Valider(client, Facture(NamValide, 8857));
            var avecHistorique = Valider(client, Facture(NamValide, 8857), c => c.NiveauHistorique = NiveauHistoriqueEnumeration.patient);

            // Without that level, validation fails and reports the required level as "patient"
            // instead of evaluating the rule.
            Assert.Equal(new object[] { false, true, "patient" }, new object[] { sansHistorique.Succes, sansHistorique.NiveauHistoriqueSuperieurEstRequis, sansHistorique.StrNiveauHistoriqueRequis });
            Assert.False(avecHistorique.NiveauHistoriqueSuperieurEstRequis);
            // With the level supplied, the rule is evaluated and broken, since the invoice has no
            // diagnostic.
            Assert.Contains(avecHistorique.ReglesEnfreintes, r => r.NumeroValidation == "30");
        }

        [Fact]
        public void Exclusions_ParPorteeSurLaProprieteSeulement()
        {
            Hote.Publier();
            var client = Hote.Demarrer();

            // The exclusion matches on number and property: "1" on Facture.Patient.Nom does not
            // hide the NAM rule, while on Facture.Patient.Nam it does.
            var autrePropriete = Valider(client, Facture(NamInvalide, 8857), c => c.Portee.AddValidationExclue(new ValidationExclue { Numero = "1", Propriete = "Facture.Patient.Nom" }));
            var memePropriete = Valider(client, Facture(NamInvalide, 8857), c => c.Portee.AddValidationExclue(new ValidationExclue { Numero = "1", Propriete = "Facture.Patient.Nam" }));

            Assert.Contains(autrePropriete.ReglesEnfreintes, r => r.NumeroValidation == "1");
            Assert.DoesNotContain(memePropriete.ReglesEnfreintes, r => r.NumeroValidation == "1");
        }

        [Fact]
        public void CacheDesValidations_PlusieursPages()
        {
            // Enumerable.Range(100, 501) gives validations 100 to 600, 501 of them, for code 8857.
            Hote.Publier(Enumerable.Range(100, 501).Select(n => DateEffectiveValide(n.ToString(), 8857)).ToArray());

            Hote.Demarrer();

            // 501 published plus the 4 default validations gives 505 rows, so every page has been
            // stored.
            Assert.Equal(new[] { "505" }, Hote.Lire("SELECT COUNT(*) FROM VALIDATION"));
        }

        [Fact]
        public void Factures_ParPages()
        {
            Hote.ReinitialiserStandIn(Hote.PortMoneo);
            var moneo = Hote.Demarrer().MoneoControleur;

            // With three invoices, a page of 2 reports more results; starting at index 2 returns
            // only fac-0003 and no more.
            var premiere = moneo.GetFactures(new GetFacturesRequete { MaxResultats = 2 });
            var seconde = moneo.GetFactures(new GetFacturesRequete { MaxResultats = 2, IndiceDepart = 2 });

            Assert.Equal(new object[] { 2, true }, new object[] { premiere.FacturesCount(), premiere.AutresResultatsDisponibles });
            Assert.Equal(new object[] { "fac-0003", false }, new object[] { seconde.GetFactureByIndex(0).IdExterne, seconde.AutresResultatsDisponibles });
        }

        [Fact]
        public void References_SuppressionAppliquee_VerrouDUnAutrePosteRespecte()
        {
            Hote.ReinitialiserReferences();
            HoteIsole.Executer(hote => hote.Initialiser(false, true));
            // The server now records that code 4019 was removed from the DIAG reference.
            Hote.Poster(Hote.PortDorlemex, "_stub/reference/DIAG", "{\"changements\":[{\"key\":\"4019\",\"data\":null}]}");
            // A lock row held by another station is inserted under the name that the reference
            // update uses.
            Hote.Executer("INSERT INTO VERROU (NOMVERROU, ID_STATION, INSTANCE, DATEHEURE) VALUES ('MiseAJourReference', 9, 'autre-poste', CURRENT_TIMESTAMP)");

            // While that lock is held the update is skipped without an error, so 4019 is still
            // there.
            var bloque = HoteIsole.Executer(hote => hote.Initialiser(false, true));
            Assert.False(bloque.EchecDorlemex, bloque.MessageDorlemex);
            Assert.Contains("4019", Hote.Lire("SELECT ID_CODEDIAG FROM CODEDIAG"));

            Hote.Executer("DELETE FROM VERROU");
            HoteIsole.Executer(hote => hote.Initialiser(false, true));
            // Once the lock is gone, the removal is applied and the DIAG version moves to 3.
            Assert.DoesNotContain("4019", Hote.Lire("SELECT ID_CODEDIAG FROM CODEDIAG"));
            Assert.Equal(new[] { "3" }, Hote.Lire("SELECT NOVERSION FROM REFERENCESOURCE WHERE CODE = 'DIAG'"));
        }

        [Fact]
        public void References_MauvaisMotDePasseDorlemex_Signale()
        {
            // Only the Dorlemex password is wrong; the Moneo sign-in uses the default one.
            var etat = HoteIsole.Executer(hote => hote.Initialiser(false, true, motDePasseDorlemex: "mauvais"));

            Assert.True(etat.EchecDorlemex);
            Assert.Contains("Authentification refusée", etat.MessageDorlemex);
            Assert.False(etat.MajReferencesEstActive);
            // A Dorlemex failure turns off the reference update but does not mark Moneo as failed.
            Assert.False(etat.EchecMoneo);
        }

        #endregion
    }
}
