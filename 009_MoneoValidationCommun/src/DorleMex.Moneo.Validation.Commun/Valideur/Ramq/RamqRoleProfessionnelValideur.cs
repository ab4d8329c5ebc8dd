using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;
using System.Linq;
using RoleProfessionnel = DorleMex.Moneo.Commun.Model.Validation.RoleProfessionnel;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    /// <summary>
    /// Checks that each eligible line's role appears in the rule's professional roles for the
    /// professional's specialty on the service date.
    /// </summary>
    public class RamqRoleProfessionnelValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "ramqRoleProfessionnel"; } }

        /// <summary>
        /// A line is a candidate when it is within the validation's dates and the rule period, and
        /// its billing code passes the validation's code list.
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une facture, en vérifiant la condition
        ///     Pour toutes les lignes de la facture, le rôle de la ligne de facture est autorisé pour le code de facturation ET spécialité médicale durant la période de service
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
        ///     Le rôle de la ligne de facture n'est pas autorisé pour le code de facturation ET spécialité médicale durant la période de service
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
            var facture = contexte.Facture;

            // Note: Fait partie de la logique d''éligibilité
            var role = ligneFacture?.Role;
            // A line with no role, a line with no service date, or a professional with no
            // specialty is not checked, so the line passes.
            if (role == null)
                return true;

            // Note: Fait partie de la logique d''éligibilité
            DateTime? dateService = ligneFacture?.DateService;
            if (dateService == null)
                return true;

            var specialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale;
            if (specialiteMedicale == null)
                return true;

            // One matching RolesProfessionnel entry is enough. If that list is empty, every line
            // with a role fails.
            if (validation.Regle.RolesProfessionnel.Any(rp => RoleProfessionnelEstEligible(rp, dateService.Value, role.Value, specialiteMedicale)))
                return true;

            contexteValideur.Description = Resources.RamqRoleProfessionnelValideurDescription;
            contexteValideur.Message = string.Format(Resources.RamqRoleProfessionnelValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation), ligneFacture?.Role);
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureRole, ligneFacture);

            return false;
        }

        /// <summary>
        /// Valide que les role professionnel des lignes facture sont valides pour le code de facturation, spécialités médicales à la date de service
        /// </summary>
        /// <param name="roleProfessionnel">The role professionnel.</param>
        /// <param name="dateReference">The date reference.</param>
        /// <param name="role">The role.</param>
        /// <param name="specialiteMedicale">The SpecialiteMedicale.</param>
        /// <returns></returns>
        protected virtual bool RoleProfessionnelEstEligible(RoleProfessionnel roleProfessionnel, DateTime dateReference, int role, SpecialiteMedicale specialiteMedicale)
        {
            // The role must match exactly. The specialty and the effective period are checked only
            // after that.
            if(roleProfessionnel.Role != role)
                return false;

            // An empty specialty list allows the role for any specialty.
            bool specialiteEstValide = (!roleProfessionnel.SpecialitesMedicale.Any() || roleProfessionnel.SpecialitesMedicale.Any(sm => sm.Equals(specialiteMedicale)));

            if(!specialiteEstValide)
                return false;

            if(!roleProfessionnel.DateEffective.IsDateEligible(dateReference))
                return false;

            return true;
        }
        #endregion Methodes
    }
}
