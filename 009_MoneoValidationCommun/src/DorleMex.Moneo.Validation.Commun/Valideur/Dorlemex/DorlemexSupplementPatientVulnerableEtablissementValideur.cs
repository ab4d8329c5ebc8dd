/*
 * Counterpart of the cabinet supplement rule. It covers home visits by a registered vulnerable
 * patient whose follow-up site is anything but a cabinet. Each line that is eligible by billing
 * code is checked, and a supplement suggestion is raised unless a guard clause passes the line
 * first. The invoice-level check always passes.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System.Linq;

    public class DorlemexSupplementPatientVulnerableEtablissementValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexSupplementPatientVulnerableEtablissement";

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var emplacement = contexte?.Facture?.LieuDispensation?.Emplacement;
            // Only an exact "domicile" location continues, and null or any other value passes the
            // line.
            if (emplacement != "domicile") return true;

            var inscription = contexte?.Facture?.Patient?.Inscription;
            // Inscription is checked before use here, since a later step reads its
            // LieuSuiviPriseCharge directly.
            if (inscription == null) return true;

            var professionnel = contexte?.Facture?.Professionnel;
            if (professionnel == null) return true;

            if (!PatientEstInscrit(contexte, contexteValideur, true)) return true;
            if (!PatientEstVulnerable(contexte, contexteValideur)) return true;
            // This is the inverse of the cabinet rule's test, so for any TypeEtablissement value
            // exactly one of the two rules continues past this point.
            if (inscription.LieuSuiviPriseCharge.TypeEtablissement == "cabinet") return true;
            // A match from either base helper ends the check with a pass before any error is
            // recorded.
            if (AnySuggestionCodesFacturation(contexte, contexteValideur)) return true;
            if (AnyCodesFacturationRestrictif(contexte, contexteValideur, false)) return true;

            contexteValideur.Description = Resources.DorlemexSupplementPatientVulnerableValideurDescription;
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Message = string.Format(
                Resources.DorlemexSupplementPatientVulnerableValideurMessage, 
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            // This is the same suggestion as the cabinet rule: the rule's suggested codes (null if
            // absent), plus the current line's date and start time so the supplement lines up with
            // the service.
            contexteValideur.Suggestion = new Suggestion
            {
                TypeSuggestion = "suggestionSupplement",
                CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList(),
                SupplementDateService = ligneFacture.DateService,
                SupplementHeureDebutService = ligneFacture.HeureDebutService,
                SupplementElementsContextes = this.SupplementElementsContextes(contexte, ligneFacture),
            };

            return false;
        }
    }
}
