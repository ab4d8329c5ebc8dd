/*
 * Drives the validation, validation-type and reference controllers as a caller would, against the
 * Moneo service reached through RouteMoneo, and checks ValidationControleur's static merge helpers
 * on hand-built data. xUnit builds a fresh instance per test, so the constructor resets the
 * service's store and opens a demo session before each test, and Dispose resets the store after
 * it. This keeps each test independent of what another created or published. The Données helpers
 * build validations whose codes carry an entente number. The Identifier tests use them to check
 * how changes for one entente are merged into, or removed from, validations that also hold other
 * ententes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Controleur;
using DorleMex.Moneo.Commun.Controleur.Contexte;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.OptionRecherche;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using Xunit;
using ElementValidation = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;
using RouteMoneo = DorleMex.Moneo.Commun.DataSource.Route.Moneo;
using Validation = DorleMex.Moneo.Commun.Model.Validation.Validation;
using ValidationControleur = DorleMex.Moneo.Validation.Controleur.ValidationControleur;

namespace Moneo.Tests
{
    /// <summary>
    /// Les contrôleurs de 005 tels qu'un appelant les crée, contre le stand-in Moneo (magasin remis à zéro avant et après).
    /// </summary>
    public class ControleursTests : IDisposable
    {
        public ControleursTests()
        {
            StandIns.Demarrer();
            RemettreMagasin();
            // Opens the Moneo session as the demo user of agence 1001 after the store is restored
            // and before any controller or RouteMoneo call in the test.
            RouteMoneo.OuvertureDeSession("demo", "demo123", "1001");
        }

        /// <summary>
        /// Resets again after each test, so data that a test created, published or cancelled
        /// doesn't reach later tests that share the same store.
        /// </summary>
        public void Dispose() => RemettreMagasin();

        private static void RemettreMagasin() => Hote.ReinitialiserStandIn(Hote.PortMoneo);

        #region Données

        /// <summary>
        /// Maps entente 1 to specialty code "00" and every other number to "06"; for example,
        /// Entente(2) gives Code "06" with NumeroEntente 2.
        /// </summary>
        private static SpecialiteMedicale Entente(int numero) => new SpecialiteMedicale { Code = numero == 1 ? "00" : "06", NumeroEntente = numero };
        /// <summary>
        /// The entente defaults to 1, so Code(8858) is an entente-1 billing code, while Code(9127,
        /// 2) places the code under entente 2.
        /// </summary>
        private static CodeFacturationValidation Code(int code, int entente = 1) => new CodeFacturationValidation { Code = code, SpecialiteMedicale = Entente(entente) };

        /// <summary>Une validation portant chaque (code, entente) en code de facturation, élément de contexte, secteur d'activité et localité.</summary>
        private static Validation Portant(params (int code, int entente)[] items) => new Validation
        {
            CodesFacturation = items.Select(i => Code(i.code, i.entente)).ToList(),
            ElementsContexte = items.Select(i => new ElementValidation { Code = i.code, SpecialiteMedicale = Entente(i.entente) }).ToList(),
            SecteursActivite = items.Select(i => new SecteurActivite { Code = i.code.ToString(), SpecialiteMedicale = Entente(i.entente) }).ToList(),
            Localites = items.Select(i => new Localite { Code = i.code.ToString() }).ToList(),
        };

        /// <summary>
        /// Builds the smallest validation the tests create: the diagnostic-required type, the
        /// Dorlemex source, one entente-1 code, and a rule whose message resource is
        /// DiagnosticRequis. The collection initializer on CodesFacturation adds to the list the
        /// Validation already holds instead of assigning a new one.
        /// </summary>
        private static Validation Nouvelle(string description, int code) => new Validation
        {
            Type = Validation.TYPE_VALIDATION_DORLEMEX_DIAGNOSTIC_REQUIS,
            Description = description,
            Source = Validation.VALIDATION_SOURCE_DORLEMEX,
            CodesFacturation = { Code(code) },
            Regle = new Regle { MessageResourceName = "DiagnosticRequis" },
        };

        /// <summary>
        /// Searches only the next, unpublished version; the first test shows that a search without
        /// Version finds nothing for the same text until Publier runs.
        /// </summary>
        private static List<Validation> Prochaine(ValidationControleur controleur, string texte) =>
            controleur.Rechercher(new OptionsRechercheValidation { Version = VersionEnumeration.prochaine, TexteRecherche = texte });

        #endregion

        [Fact]
        public void Validation_creer_modifier_supprimer_rechercher_publier_annuler()
        {
            var controleur = new ValidationControleur();
            // Captured before any change, so the published version can be checked as exactly one
            // more than this.
            int versionAvant = RouteMoneo.GetVersion().VersionCourante;

            // Creer returns the stored validation with its IdExterne assigned, and every later
            // Lire, Modifier and Supprimer targets that id.
            var creee = (Validation)controleur.Creer(new ContexteCreer(Nouvelle("Controleurs diagnostic", 8857)));
            Assert.False(string.IsNullOrEmpty(creee.IdExterne));
            var lue = (Validation)controleur.Lire(new ContexteLire(creee.IdExterne));
            Assert.Equal(new[] { 8857 }, lue.CodesFacturation.Select(c => c.Code));
            Assert.Equal("DiagnosticRequis", lue.Regle.MessageResourceName);

            lue.Description = "Controleurs diagnostic modifié";
            // Only the rule gains 8858, yet the next-version search expects CodesFacturation 8857
            // and 8858. Saving through Modifier is therefore expected to carry the rule's codes
            // into the validation's own list, as ExtrairesCodesFromRegle_selon_le_type checks
            // directly.
            lue.Regle.CodesFacturation.Add(Code(8858));
            controleur.Modifier(new ContexteModifier(lue.IdExterne, lue));
            // A second validation is created and removed within the same unpublished version; the
            // single search hit below proves the deletion took effect before publication.
            var jetee = (Validation)controleur.Creer(new ContexteCreer(Nouvelle("Controleurs jetée", 15804)));
            controleur.Supprimer(new ContexteSupprimer(jetee.IdExterne));

            var trouvee = Assert.Single(Prochaine(controleur, "Controleurs"));
            Assert.Equal("Controleurs diagnostic modifié", trouvee.Description);
            Assert.Equal(new[] { 8857, 8858 }, trouvee.CodesFacturation.Select(c => c.Code));
            // The search by code 8858 finds the validation only because the modification merged
            // the rule code into its list.
            Assert.Equal(Validation.TYPE_VALIDATION_DORLEMEX_DIAGNOSTIC_REQUIS, Assert.Single(controleur.Rechercher(new OptionsRechercheValidation { Version = VersionEnumeration.prochaine, CodeFacturation = 8858 })).Type);
            // Without Version the search returns nothing, because the changes exist only in the
            // next version until Publier runs.
            Assert.Empty(controleur.Rechercher(new OptionsRechercheValidation { TexteRecherche = "Controleurs" }));

            // Publier is called with three null arguments and is expected to report success.
            Assert.Equal(true, controleur.Publier(null, null, null));
            // Ce que le rafraîchissement du cache client reçoit depuis la version précédente.
            var publiee = Assert.Single(RouteMoneo.GetValidationsVersionCourante(versionAvant), v => v.IdExterne == creee.IdExterne);
            // The changes since versionAvant report the new validation as ajouter, stamped with
            // versionAvant + 1 and carrying both codes.
            Assert.Equal(OperationEnumeration.ajouter, publiee.Operation);
            Assert.Equal(versionAvant + 1, publiee.Version);
            Assert.Equal(new[] { 8857, 8858 }, publiee.CodesFacturation.Select(c => c.Code));

            // This validation is created in the next version and then discarded by
            // AnnulerProchaineVersion. Afterwards only the published validation remains, and the
            // current version number has not moved.
            controleur.Creer(new ContexteCreer(Nouvelle("Controleurs annulée", 8857)));
            controleur.AnnulerProchaineVersion();
            Assert.Equal(creee.IdExterne, Assert.Single(Prochaine(controleur, "Controleurs")).IdExterne);
            Assert.Equal(versionAvant + 1, RouteMoneo.GetVersion().VersionCourante);
        }

        [Fact]
        public void TypeValidation_rechercher_lire_modifier()
        {
            var controleur = new TypeValidationControleur();
            // The same options, with Version courante, are passed to Lire so that it reads from
            // the version the list came from.
            var options = new OptionsRechercheTypeValidation { Version = VersionEnumeration.courante };

            var types = controleur.Rechercher(options);
            Assert.Contains(types, t => t.Type == Validation.TYPE_VALIDATION_DORLEMEX_NAM_VALIDE);
            var type = (TypeValidation)controleur.Lire(new ContexteLire(types[0].IdExterne, options));
            Assert.Equal(types[0].Type, type.Type);

            type.Description = "Description modifiée";
            controleur.Modifier(new ContexteModifier(type.IdExterne, type));
            Assert.Equal("Description modifiée", ((TypeValidation)controleur.Lire(new ContexteLire(type.IdExterne))).Description);
            // Types can be read and modified but not created: Creer is expected to throw
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => controleur.Creer(new ContexteCreer(type)));
        }

        [Fact]
        public void Referentiel_recherches_avec_descriptions_formatees()
        {
            // Billing-code descriptions zero-pad the code to five digits and join the label with "
            // - ", so 8857 becomes "08857 - Examen complet majeur". The search text "885" matches
            // both 8857 and 8858.
            Assert.Equal(new[] { "08857 - Examen complet majeur", "08858 - Examen complet" },
                new CodeFacturationControleur().Rechercher("885", SpecialiteMedicale.CONST_NUMERO_ENTENTE_OMNIPRATICIEN).Select(c => c.Description));
            // Context elements and activity sectors format as the code followed by the label in
            // parentheses, for example "1052 (Urgence)". The element search is also narrowed by
            // entente 1, the invoice-line level and the invoice type.
            Assert.Equal("1052 (Urgence)", Assert.Single(new ElementContexteControleur().Rechercher("Urgence", 1,
                NiveauElementContexteEnumeration.ligneFacture, TypeFactureEnumeration.servicesMedicauxOmni)).Description);
            var secteurs = new SecteurActiviteControleur();
            Assert.Equal("02 (Urgence)", Assert.Single(secteurs.Rechercher("Urgence", 1)).Description);
            // List takes an entente number: entente 1 gives sectors 01 and 02 in code order, and
            // entente 2 gives only 07.
            Assert.Equal(new[] { "01 (Soins de courte durée)", "02 (Urgence)" }, secteurs.List(1).Select(s => s.Description));
            Assert.Equal(new[] { "07 (Clinique externe)" }, secteurs.List(2).Select(s => s.Description));
            // Specialties use the same " - " separator as billing codes and match on a partial
            // label.
            Assert.Equal("06 - Dermatologie", Assert.Single(new SpecialiteMedicaleControleur().Rechercher("Derm")).Description);
        }

        [Fact]
        public void ExtrairesCodesFromRegle_selon_le_type()
        {
            // Puts one entente-2 code and one entente-1 code on the validation, one code in the
            // rule's list, and one in the rule's age periods.
            Validation AvecRegle(string type) => new Validation
            {
                Type = type,
                CodesFacturation = { Code(9127, 2), Code(8858) },
                Regle = new Regle { CodesFacturation = { Code(8857) }, PeriodesAgeParCode = { new PeriodeAgeParCode { CodeFacturation = Code(15804) } } },
            };

            var extraite = AvecRegle(Validation.TYPE_VALIDATION_DORLEMEX_DIAGNOSTIC_REQUIS);
            ValidationControleur.ExtrairesCodesFromRegle(extraite);
            // For the diagnostic-required type, the rule's 8857 and the age period's 15804 join
            // the existing codes. The expected order lists the entente-1 codes first (8857, 8858,
            // 15804) and the entente-2 code 9127 last.
            Assert.Equal(new[] { 8857, 8858, 15804, 9127 }, extraite.CodesFacturation.Select(c => c.Code));

            var conflictuelle = AvecRegle(Validation.TYPE_VALIDATION_DORLEMEX_CODE_FACTURATION_CONFLICTUEL);
            ValidationControleur.ExtrairesCodesFromRegle(conflictuelle);
            // For the conflicting-codes type the rule contributes nothing; only the order changes,
            // to 8858 then 9127.
            Assert.Equal(new[] { 8858, 9127 }, conflictuelle.CodesFacturation.Select(c => c.Code));
        }

        [Fact]
        public void IdentifierModification_remplace_l_entente_si_ses_codes_changent()
        {
            // Item1 is the source, carrying entente-1 code codeRamq. Item2 is the current
            // validation, with entente-1 code 1 and entente-2 code 9. Paire(1) therefore means
            // nothing changed for entente 1.
            List<Tuple<Validation, Validation>> Paire(int codeRamq) => new List<Tuple<Validation, Validation>> { Tuple.Create(Portant((codeRamq, 1)), Portant((1, 1), (9, 2))) };

            var modifiee = Assert.Single(ValidationControleur.IdentifierModificationCodeFacturation(Paire(2), 1));
            // With Paire(2), entente 1's code 1 is replaced by 2 while entente 2's code 9 is kept,
            // giving [9, 2], and the result is marked modifier.
            Assert.Equal(new[] { 9, 2 }, modifiee.CodesFacturation.Select(c => c.Code));
            Assert.Equal(OperationEnumeration.modifier, modifiee.Operation);
            Assert.Empty(ValidationControleur.IdentifierModificationCodeFacturation(Paire(1), 1));

            Assert.Equal(new[] { 9, 2 }, Assert.Single(ValidationControleur.IdentifierModificationElementContexte(Paire(2), 1)).ElementsContexte.Select(c => c.Code));
            Assert.Empty(ValidationControleur.IdentifierModificationElementContexte(Paire(1), 1));

            Assert.Equal(new[] { "9", "2" }, Assert.Single(ValidationControleur.IdentifierModificationSecteurActivite(Paire(2), 1)).SecteursActivite.Select(s => s.Code));
            Assert.Empty(ValidationControleur.IdentifierModificationSecteurActivite(Paire(1), 1));

            // Localités carry no entente, so the current list is replaced whole by the source's
            // and only "2" remains. The empty result below shows that the comparison ignores
            // order.
            Assert.Equal(new[] { "2" }, Assert.Single(ValidationControleur.IdentifierModificationLocalite(Paire(2))).Localites.Select(l => l.Code));
            Assert.Empty(ValidationControleur.IdentifierModificationLocalite(new List<Tuple<Validation, Validation>> { Tuple.Create(Portant((1, 1), (9, 2)), Portant((9, 2), (1, 1))) }));

            // Ce que la source porte pour les autres ententes n'est pas ajouté une seconde fois
            var multiEntente = new List<Tuple<Validation, Validation>> { Tuple.Create(Portant((2, 1), (9, 2)), Portant((1, 1), (9, 2))) };
            // The source also carries (9, 2), but entente 2 is not the one being updated, so 9
            // appears once rather than twice.
            Assert.Equal(new[] { 9, 2 }, Assert.Single(ValidationControleur.IdentifierModificationCodeFacturation(multiEntente, 1)).CodesFacturation.Select(c => c.Code));
            Assert.Equal(new[] { 9, 2 }, Assert.Single(ValidationControleur.IdentifierModificationElementContexte(multiEntente, 1)).ElementsContexte.Select(c => c.Code));
            Assert.Equal(new[] { "9", "2" }, Assert.Single(ValidationControleur.IdentifierModificationSecteurActivite(multiEntente, 1)).SecteursActivite.Select(s => s.Code));
        }

        [Fact]
        public void IdentifierSuppression_supprime_ou_retire_l_entente()
        {
            // seule has only entente 1, mixte has both ententes, autre has only entente 2, and
            // vide has nothing. The same objects are reused, and each call modifies them.
            Validation seule = Portant((1, 1)), mixte = Portant((1, 1), (2, 2)), autre = Portant((2, 2)), vide = Portant();

            // Only validations that touch entente 1 come back. seule becomes supprimer because
            // nothing would remain, and mixte becomes modifier with its entente-1 code removed in
            // place.
            Assert.Equal(new[] { seule, mixte }, ValidationControleur.IdentifierSuppressionCodeFacturation(new List<Validation> { seule, mixte, autre, vide }, 1));
            Assert.Equal(OperationEnumeration.supprimer, seule.Operation);
            Assert.Equal(OperationEnumeration.modifier, mixte.Operation);
            Assert.Equal(new[] { 2 }, mixte.CodesFacturation.Select(c => c.Code));

            // mixte's element list still held both entries, because the billing-code call trimmed
            // only CodesFacturation.
            Assert.Equal(new[] { seule, mixte }, ValidationControleur.IdentifierSuppressionElementContexte(new List<Validation> { seule, mixte, autre }, 1));
            Assert.Equal(new[] { 2 }, mixte.ElementsContexte.Select(c => c.Code));

            Assert.Equal(new[] { seule, mixte }, ValidationControleur.IdentifierSuppressionSecteurActivite(new List<Validation> { seule, mixte, autre, vide }, 1));
            Assert.Equal(new[] { "2" }, mixte.SecteursActivite.Select(s => s.Code));

            // Localité removal has no entente filter. vide has no localités, so it is not returned
            // and keeps its default operation, courant.
            Assert.Equal(new[] { seule }, ValidationControleur.IdentifierSuppressionLocalite(new List<Validation> { seule, vide }));
            Assert.Equal(OperationEnumeration.courant, vide.Operation);
        }
    }
}
