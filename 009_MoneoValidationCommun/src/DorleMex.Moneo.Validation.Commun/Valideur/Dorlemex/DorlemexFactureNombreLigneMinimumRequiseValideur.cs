/*
 * Requires the invoice to have at least one line. The invoice-level check fails when LignesFacture
 * is missing or empty, and the per-line check always passes. Eligibility comes from the base
 * class's ValidationEstEligibleParLigneFactureBase.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexFactureNombreLigneMinimumRequiseValideur: ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexFactureNombreLigneMinimumRequise";
        #endregion

        #region Méthodes
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A scope that targets one line by IdClientFactureLigne skips this invoice-wide count
            // and passes.
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // Count is a nullable int here. It is null when the invoice or its line list is
            // missing. For example, an empty list gives 0 and a null list gives null, and both
            // fall through to the failure below.
            var lignesFactureCount = contexte?.Facture?.LignesFacture?.Count;

            
            if (lignesFactureCount != null && lignesFactureCount > 0)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexFactureNombreLigneMinimumRequiseValideurDescription;
            contexteValideur.Message = Resources.DorlemexFactureNombreLigneMinimumRequiseValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureLignesFacture);
            return false;
        }

        /// <summary>
        /// The count is judged once per invoice, so this line-level rule has nothing to check.
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        #endregion
    }
}
