/*
 * Fails a line when the professional's ProfessionnelPlus500Inscriptions flag is unknown and the
 * patient is both registered and vulnerable. When the rule has replacement codes, they are
 * attached as a suggestion. Eligibility goes by billing code, the rule's context elements must
 * match the line first, and the invoice-level hook always passes. On failure the description,
 * message and billing-code property are written to contexteValideur.
 */
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientVulnerableSansNombreInscriptionValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexPatientVulnerableSansNombreInscription";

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

            bool? plus500Inscriptions = contexte.ContexteInscription?.ProfessionnelPlus500Inscriptions;
            // Any value, true or false, passes, so only a missing ContexteInscription or a null
            // flag continues.
            if (plus500Inscriptions.HasValue)
            {
                return true;
            }

            // Both helpers run since & does not short-circuit. A patient who is registered but not
            // vulnerable, or vulnerable but not registered, ends up false.
            bool estVulnerable = PatientEstInscrit(contexte, contexteValideur, true);
            estVulnerable &= PatientEstVulnerable(contexte, contexteValideur);

            // Here a patient who is both registered and vulnerable is what raises the error; every
            // other combination passes.
            if (!estVulnerable)
                return true;

            contexteValideur.Description = Properties.Resources.DorlemexPatientVulnerableSansNombreInscriptionValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientVulnerableSansNombreInscriptionValideurMessage, CodeFacturation.CodeToString(ligneFactureEnCours.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFactureEnCours);

            var codesSuggestion = validationEnCours?.Regle?.Suggestion?.CodesFacturation?.ToList();
            // An empty or missing code list leaves Suggestion unset; otherwise every code becomes
            // a replacement suggestion.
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
