using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Requires a start time on lines that carry one of the rule's context elements.
    /// </summary>
    public class DorlemexHeureDebutServiceRequiseElementContexteValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexHeureDebutServiceRequiseElementContexte"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility is decided by context elements, so only lines holding one of the rule's
            // elements reach the check below.
            return ValidationEstEligibleParElementsContexte(contexte, contexteValideur);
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
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var heureDebutService = ligneFacture?.HeureDebutService;
            // Any non-empty string passes. The time is not parsed here, unlike in the duration
            // validators.
            if (!string.IsNullOrEmpty(heureDebutService))
                return true;

            // The message lists the eligible elements that ElementsContexteEligibles returns for
            // this line.
            var elementsContexte = ElementsContexteEligibles(contexteValideur, ligneFacture);
            string codesElementsContexte = string.Join(", ", elementsContexte.Select(ec => ElementContexte.CodeToString(ec)));

            contexteValideur.Description = Resources.DorlemexHeureDebutServiceRequiseElementContexteValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexHeureDebutServiceRequiseElementContexteValideurMessage, codesElementsContexte);
            // The error points at the line's start-time field.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureHeureDebutService, ligneFacture);

            return false;
        }
        #endregion Methodes
    }
}
