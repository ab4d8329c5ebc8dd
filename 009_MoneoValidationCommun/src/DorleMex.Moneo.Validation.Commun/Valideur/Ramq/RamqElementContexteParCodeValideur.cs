/*
 * Checks that an invoice line carrying context elements named by the current validation uses a
 * billing code the rule accepts. Eligibility comes from the inherited
 * ValidationEstEligibleParElementsContexte, and the code test from the inherited
 * CodeFacturationRegleEstEligible. On failure the message names both the line's eligible context
 * elements and its billing code.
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
    public class RamqElementContexteParCodeValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqElementContexteParCode"; }
        }
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return this.ValidationEstEligibleParElementsContexte(contexte, contexteValideur);
        }
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // The eligible elements are computed before the code test, although they are read only
            // when building the failure message.
            var elementsContexte = this.ElementsContexteEligibles(contexteValideur, ligneFacture);

            if (CodeFacturationRegleEstEligible(contexte, contexteValideur)) return true;

            var codesElementsContexte = string.Join(", ", elementsContexte.Select(ec => ElementContexte.CodeToString(ec)));

            contexteValideur.Description = CommonResources.RamqElementContexteParCodeValideurDescription;
            // The first format argument is the comma-separated element codes and the second is the
            // line's billing code.
            contexteValideur.Message = string.Format(CommonResources.RamqElementContexteParCodeValideurMessage, codesElementsContexte, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureElementsContextes, ligneFacture, null);
            return false;
        }
    }
}
