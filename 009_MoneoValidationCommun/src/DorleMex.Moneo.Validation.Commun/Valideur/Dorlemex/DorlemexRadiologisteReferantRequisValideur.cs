/*
 * Applies the referring-professional check inherited from DorlemexReferantRequisValideur only when
 * the invoice's professional has medical specialty code "29". On failure, it swaps in
 * radiologist-specific description, message and property. Eligibility and the invoice-level check
 * are inherited unchanged.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexRadiologisteReferantRequisValideur : DorlemexReferantRequisValideur
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexRadiologisteReferantRequis";
        #endregion

        #region Méthodes

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var referenceProfessionnel = ligneFacture?.ReferenceProfessionnel;

            // Si le professionnel est radiologiste, on valide que le référant est obligatoire
            var codeSpecialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale?.Code;
            // Any other specialty code, or a missing professional or specialty, makes the line
            // pass without running the base check.
            if (codeSpecialiteMedicale != "29")
            {
                return true;
            }

            // The base check's result decides the outcome. On failure, the three assignments below
            // set Description, Message and Propriete, replacing any values the base check wrote
            // there.
            var referentValide = base.ValiderRegleParLignesFacture(contexte, contexteValideur);

            if (referentValide)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexRadiologisteReferantRequisValideurDescription;
            contexteValideur.Message = Resources.DorlemexRadiologisteReferantRequisValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelLicence, ligneFacture);
            return false;
        }
        #endregion
    }
}
