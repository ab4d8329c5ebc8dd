/*
 * Rejects an eligible invoice line unless the invoice's dispensing place has the facility type
 * "etablissement" or "autre". Only the line-level hook does any work; the invoice-level hook
 * always passes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqEtablissementSeulementValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqEtablissementSeulement"; }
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

            string typeEtablissement = contexte?.Facture?.LieuDispensation?.TypeEtablissement;
            // Matching is exact and case-sensitive. A null type, a missing place or invoice, or
            // any other type fails, and the message names the line's billing code.
            switch (typeEtablissement)
            {
                case "etablissement": return true;
                case "autre": return true;
            }

            contexteValideur.Description = CommonResources.RamqEtablissementSeulementValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqEtablissementSeulementValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The property names the line's billing code field and passes the line itself.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
    }
}
