using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Checks that the invoice's professional has a licence and an external id. All checks run at
    /// invoice level.
    /// </summary>
    public class DorlemexProfessionnelLicenceRequiseValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexProfessionnelLicenceRequise"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Every line is eligible; line validation below always passes anyway.
            return true;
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
            // A missing licence is reported first. The external id is only checked once a licence
            // is present.
            if (string.IsNullOrEmpty(contexte?.Facture?.Professionnel?.Licence))
            {
                contexteValideur.Description = Resources.DorlemexProfessionnelLicenceRequiseValideurDescription;
                contexteValideur.Message = Resources.DorlemexProfessionnelLicenceRequiseValideurMessage;
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureProfessionnelLicence);
                return false;
            }
            else if(string.IsNullOrEmpty(contexte?.Facture?.Professionnel?.IdExterne))
            {
                contexteValideur.Description = Resources.DorlemexProfessionnelLicenceRequiseValideurDescription;
                // When NumeroCompteAdministratif is set, the group message is used with the
                // account padded to five digits (42 gives "00042"). Otherwise the licence-only
                // message is used.
                contexteValideur.Message = (contexte?.Facture?.Professionnel?.NumeroCompteAdministratif != null) ? string.Format(Resources.DorlemexProfessionnelLicenceRequiseProfilGroupeInexistantValideurMessage, contexte?.Facture?.Professionnel?.Licence, contexte?.Facture?.Professionnel?.NumeroCompteAdministratif.Value.ToString("00000")) : string.Format(Resources.DorlemexProfessionnelLicenceRequiseProfilLicenceInexistantValideurMessage, contexte?.Facture?.Professionnel?.Licence);
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureProfessionnelLicence);
                return false;
            }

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
            // Nothing is checked per line; a missing licence or id is reported once per invoice.
            return true;
        }
        #endregion Methodes
    }
}
