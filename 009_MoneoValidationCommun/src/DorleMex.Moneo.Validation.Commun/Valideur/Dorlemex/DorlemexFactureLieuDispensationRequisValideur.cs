/*
 * Requires a location-of-dispensation code on the invoice. The invoice-level check fails when
 * Facture.LieuDispensation or its Code is null or empty, and the per-line check always passes.
 * Eligibility is left to the base class's ValidationEstEligibleParLigneFactureBase.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexFactureLieuDispensationRequisValideur: ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexFactureLieuDispensationRequis";
        #endregion

        #region Méthodes
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // When the validation scope names a single invoice line by IdClientFactureLigne, this
            // invoice-level rule passes without looking at the invoice.
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // A missing invoice or LieuDispensation leaves the code null, and a null code fails
            // the same way an empty one does.
            var lieuDispensation = contexte?.Facture?.LieuDispensation;
            var codeLieuDispensation = lieuDispensation?.Code;

            if (!String.IsNullOrEmpty(codeLieuDispensation))
            {
                return true;
            }

            // The failure is reported by filling contexteValideur and returning false. Propriete
            // points at FactureLieuDispensationCode, so the location code field is the one
            // flagged.
            contexteValideur.Description = Resources.DorlemexFactureLieuDispensationRequisValideurDescription;
            contexteValideur.Message = Resources.DorlemexFactureLieuDispensationRequisValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureLieuDispensationCode);
            return false;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        #endregion
    }
}
