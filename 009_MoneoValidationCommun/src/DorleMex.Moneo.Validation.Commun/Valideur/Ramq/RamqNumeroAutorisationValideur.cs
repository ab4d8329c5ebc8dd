/*
 * Requires an authorization number on the invoice for each line whose billing code makes this
 * validation eligible. A missing number fails the line.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqNumeroAutorisationValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqNumeroAutorisation"; }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            string numeroAutorisation = contexte?.Facture?.NumeroAutorisation;
            // Because the test is IsNullOrEmpty, an empty string fails but a whitespace-only
            // number passes. A null context or invoice also fails.
            if (!string.IsNullOrEmpty(numeroAutorisation)) return true;

            contexteValideur.Description = CommonResources.RamqNumeroAutorisationValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqNumeroAutorisationValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The property targets the invoice's authorization number field with no line, while
            // the message names the line's billing code.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureNumeroAutorisation,null,null);
            return false;
        }
    }
}
