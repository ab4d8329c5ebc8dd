/*
 * Requires a billing code on every invoice line. Eligibility and the invoice-level check always
 * return true, so each line reaches ValiderRegleParLignesFacture. That method fails unless the
 * line's CodeFacturation.Code is set and non-zero.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexLigneCodeFacturationRequisValideur : ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexLigneCodeFacturationRequis";
        #endregion

        #region Méthodes
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            // Code is tested against both null and 0. A line with no CodeFacturation, or one whose
            // Code is 0, fails.
            if (ligneFacture?.CodeFacturation?.Code != null && ligneFacture.CodeFacturation.Code != 0)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexLigneCodeFacturationRequisValideurDescription;
            contexteValideur.Message = Resources.DorlemexLigneCodeFacturationRequisValideurMessage;
            // The current line is passed along with the property, so the failure points at that
            // line's code rather than at an invoice field.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            return false;
        }
        #endregion
    }
}
