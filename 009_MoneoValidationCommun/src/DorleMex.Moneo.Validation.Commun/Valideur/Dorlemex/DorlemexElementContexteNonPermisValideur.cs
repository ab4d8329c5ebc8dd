using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Rejects a line that carries any of the context elements listed in the rule; those elements
    /// are forbidden for the line's billing code.
    /// </summary>
    public class DorlemexElementContexteNonPermisValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexElementContexteNonPermis"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une facture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une ligne de facture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la ligne de facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParLignesFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // The rule's elements become the filter criteria, so a match means the line holds at
            // least one forbidden element.
            var elementsContexteEligibles = validation.Regle.ElementsContexte.ToList();

            var filtreLigneFacture = new Filtre.FiltreLigneFacture();
            filtreLigneFacture.ElementsContexte.AddRange(elementsContexteEligibles);

            // Filtrer returning true is the failure case here; no match lets the line pass.
            if (!filtreLigneFacture.Filtrer(ligneFacture))
                return true;

            // Each element is cast to ElementContexte to get its code. The message lists every
            // element in the rule, not only the ones found on the line.
            string codesElementsContexteEligibles = string.Join(", ", elementsContexteEligibles.Select(ec => ElementContexte.CodeToString((ElementContexte)ec)));

            contexteValideur.Description = Resources.DorlemexElementContexteNonPermisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexElementContexteNonPermisValideurMessage, codesElementsContexteEligibles, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The error points at the line's context elements rather than its date.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureElementsContextes, ligneFacture);

            return false;
        }
        #endregion Methodes
    }
}
