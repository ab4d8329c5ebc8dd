/*
 * Checks that the context elements of an invoice line fall within the current rule's effective
 * dates. A line is eligible when the inherited AnyElementsContexte finds any of its context
 * elements in the validation. If the inherited RegleEstEligible then rejects the line, the failure
 * message lists the eligible elements' codes.
 */
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqDateEffectiveElementContexteValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqDateEffectiveElementContexte"; }
        }
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            if (!this.AnyElementsContexte(contexteValideur,ligneFacture)) return false;

            return true;
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // The eligible elements are gathered only after the rule check fails, because they
            // serve only to build the message.
            if (this.RegleEstEligible(contexteValideur, ligneFacture)) return true;

            var elementsContexte  = this.ElementsContexteEligibles(contexteValideur, ligneFacture);
            // Codes are joined with a comma and a space; for example, two elements with codes X
            // and Y give "X, Y".
            var codesElementsContexte = string.Join(", ", elementsContexte.Select(ec => ElementContexte.CodeToString(ec)));

            contexteValideur.Description = CommonResources.RamqDateEffectiveElementContexteValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqDateEffectiveElementContexteValideurMessage, codesElementsContexte );
            // The property designates the line's context elements rather than its billing code.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureElementsContextes, ligneFacture, null);
            return false;
        }
    }
}
