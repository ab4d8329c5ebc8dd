/*
 * Requires the invoice's professional to carry a licence. The invoice-level check fails when
 * Facture.Professionnel.Licence is null or empty, and the per-line check always passes.
 * Eligibility uses the base class's ValidationEstEligibleParLigneFactureBase.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexFactureProfessionnelRequisValideur : ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexFactureProfessionnelRequis";
        #endregion

        #region Méthodes
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // With a scope naming one line by IdClientFactureLigne, the invoice-level check is
            // skipped and passes.
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // Only Licence is examined. A missing invoice or Professionnel yields null, which
            // fails.
            var idProfessionnel = contexte?.Facture?.Professionnel?.Licence;

            if (!String.IsNullOrEmpty(idProfessionnel))
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexFactureProfessionnelRequisValideurDescription;
            contexteValideur.Message = Resources.DorlemexFactureProfessionnelRequisValideurMessage;
            // The failure points at FactureProfessionnelLicence, so the licence field is the one
            // flagged.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureProfessionnelLicence);
            return false;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        #endregion
    }
}
