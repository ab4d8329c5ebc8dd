using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Valide que le personne autre que patient de type inf. pratic. est inscrit (spécialisée) pour certains codes de facturation
    /// </summary>
    public class DorlemexInfirmierePraticienneSpecialiseeRequiseValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexInfirmierePraticienneSpecialiseeRequise"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une facture, en vérifiant la condition
        ///     Le personne autre que patient de type inf. pratic. doit être inscrit (spécialisé) pour certains codes de facturation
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
        /// Valide la régle contenue dans un ContexteValideur pour une ligne de la facture, en vérifiant la condition
        ///     Le personne autre que patient de type inf. pratic. doit être inscrit (spécialisé) pour certains codes de facturation
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la ligne de facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParLignesFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // When the scope targets a single invoice line through IdClientFactureLigne, the rule
            // is skipped and the line passes.
            if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
                return true;

            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var personnesAutreQuePatient = contexte?.Facture?.PersonnesAutreQuePatient;
            // TypePersonne is compared with the enum member's name through ToString, so it must
            // hold that exact name, with the same case. A null list fails the line.
            if (personnesAutreQuePatient != null && personnesAutreQuePatient.Any(paqp => paqp.TypePersonne == TypePersonneEnumeration.InfirmierePraticienne.ToString()))
                return true;

            contexteValideur.Description = Resources.DorlemexInfirmierePraticienneSpecialiseeRequiseValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexInfirmierePraticienneSpecialiseeRequiseValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The error is attached to the invoice's list of persons, because that list is what
            // has to change, not the line.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePersonnesAutreQuePatient);
            return false;
        }
        #endregion Methodes
    }
}
