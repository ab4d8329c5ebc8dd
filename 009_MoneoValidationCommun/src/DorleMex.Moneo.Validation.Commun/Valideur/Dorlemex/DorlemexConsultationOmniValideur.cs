/*
 * Flags a billing line whose referring professional's medical specialty carries the
 * general-practitioner agreement number. ValideurBase drives it: eligibility is decided by billing
 * code, the invoice-level hook always passes, and only the per-line hook can fail. On failure the
 * description, message and flagged billing-code property are written to contexteValideur and false
 * is returned. When the rule supplies replacement codes, they are attached as a suggestion.
 */
using System.Collections.Generic;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexConsultationOmniValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexConsultationOmni";


        /// <summary>
        /// Only lines whose billing code this rule lists reach the per-line check.
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            SCommun.Validation.Validation validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;

            //L'erreur doit être levée lorsque la spécialité médicale est omnipraticien :  "Consultation inscription Plus de 500" ne s’applique pas à l’omni, suggérer une autre consultation
            SpecialiteMedicale specialiteMedicale = ligneFactureEnCours?.ReferenceProfessionnel?.ProfessionnelReferant?.SpecialiteMedicale;
            // A missing line, professional reference, referring professional or specialty anywhere
            // in the chain yields null, and the line passes.
            if (specialiteMedicale is null)
                return true;

            // Any specialty other than the general-practitioner agreement passes; only a match
            // falls through to the error.
            if (specialiteMedicale.NumeroEntente != SpecialiteMedicale.CONST_NUMERO_ENTENTE_OMNIPRATICIEN)
                return true;

            contexteValideur.Description = Properties.Resources.DorlemexConsultationOmniValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexConsultationOmniValideurMessage, CodeFacturation.CodeToString(ligneFactureEnCours.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFactureEnCours);

            var codesSuggestion = validationEnCours?.Regle?.Suggestion?.CodesFacturation;
            // A missing rule, suggestion or code list skips the suggestion; otherwise the rule's
            // codes are copied into a replacement suggestion.
            if (codesSuggestion?.Count >= 0)
            {
                contexteValideur.Suggestion = new SCommun.Validation.Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesSuggestion);
            }

            return false;
        }
    }
}
