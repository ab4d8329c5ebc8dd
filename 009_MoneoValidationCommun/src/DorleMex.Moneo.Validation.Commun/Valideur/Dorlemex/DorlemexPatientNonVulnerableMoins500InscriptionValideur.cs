/*
 * Fails a line when the professional's ProfessionnelPlus500Inscriptions flag is false and the
 * patient is not both registered and vulnerable, then offers the rule's replacement codes.
 * Eligibility goes by billing code, and the rule's context elements must match the line before
 * anything else. The invoice-level hook always passes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using System.Linq;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientNonVulnerableMoins500InscriptionValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexPatientNonVulnerableMoins500Inscription";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            SCommun.Validation.Validation validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;

            // Context elements are compared from the line against the rule; a mismatch leaves the
            // line out of this rule.
            if (!ElementContexteRegleEstEligible(contexteValideur, ligneFactureEnCours, ElementContexteComparaisonMode.LigneFactureVsElementContexteRegle))
                return true;

            bool? moins500Inscriptions = contexte.ContexteInscription?.ProfessionnelPlus500Inscriptions;
            // The value read is ProfessionnelPlus500Inscriptions, whatever the local name says.
            // Null, including a missing ContexteInscription, passes, and so does true; only an
            // explicit false goes on.
            if (!moins500Inscriptions.HasValue || moins500Inscriptions.Value)
            {
                return true;
            }

            // The & in &= does not short-circuit, so PatientEstVulnerable runs even when
            // PatientEstInscrit returns false. The patient counts only when both return true.
            bool estVulnerable = PatientEstInscrit(contexte, contexteValideur, true);
            estVulnerable &= PatientEstVulnerable(contexte, contexteValideur);

            if (estVulnerable)
                return true;

            contexteValideur.Description = Properties.Resources.DorlemexPatientNonVulnerableMoins500InscriptionValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientNonVulnerableMoins500InscriptionValideurMessage, CodeFacturation.CodeToString(ligneFactureEnCours.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFactureEnCours);

            var codesSuggestion = validationEnCours?.Regle?.Suggestion?.CodesFacturation?.ToList();
            // An empty or missing code list leaves Suggestion unset; otherwise every code is
            // copied into a replacement suggestion.
            if (codesSuggestion?.Any() == true)
            {
                contexteValideur.Suggestion = new SCommun.Validation.Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesSuggestion);
            }

            return false;
        }
    }
}
