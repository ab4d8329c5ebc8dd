using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe représentant la validation dorlemexReferantDifferent.
    /// </summary>
    public class DorlemexReferantDifferentValideur : ValideurBase
    {
        #region Protected / Properties / ValidationType

        /// <summary>
        /// Le type de la validation traitée par ce contrôleur.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // The base class compares this string to the validation type, so any change here
                // must also be made where rules are defined.
                return "dorlemexReferantDifferent";
            }
        }

        #endregion

        #region Protected / Methodes / ValidationEstEligibleParLigneFacture

        /// <summary>
        /// Contrôle que la ligne est éligible en fonction des paramètres de
        /// la validation (les paramètres ne "matchent" pas la ligne ; c'est donc une règle inapplicable).
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de travail.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si ce contrôleur de validation traite le bon type de validation
        /// et / ou que le type de facturation correspond ; false sinon.
        /// </returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility depends only on the billing code check in the base class.
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The check runs per line, so the invoice-level pass always succeeds.
            return true;
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParLignesFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // Récupération des licences des professionnels (de la facture et ligne facture).
            string licenceProfessionnelFacture = contexte?.Facture?.Professionnel?.Licence;
            // Null when the line has no referring professional or that professional has no
            // licence.
            string licenceProfessionnelLigneFacture = ligneFacture?.ReferenceProfessionnel?.Licence;

            // Si une des deux licences est nulle c'est que la règle est sans objet.
            if (licenceProfessionnelFacture == null)
            {
                // Only the invoice licence is tested for null here.
                return true;
            }

            // Sortie de la règle si les deux licences sont différentes.
            if (licenceProfessionnelFacture != licenceProfessionnelLigneFacture)
            {
                // The comparison is ordinal and case-sensitive. A null line licence differs from
                // any invoice licence, so a line without a referrer passes.
                return true;
            }

            // Retour du contrôleur avec le message d'erreur et la propriété en erreur relatifs à cette règle.
            contexteValideur.Description = Resources.DorlemexReferantDifferentValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexReferantDifferentValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            // The error points at the line's referring professional, since that value has to
            // change.
            contexteValideur.Propriete = ValidationPropriete.Value(
                Model.Enumeration.ValidationProprieteEnumeration.LigneFactureReferenceProfessionnel, ligneFacture);

            // Reached only when the referring professional is the invoice's own professional,
            // compared by licence.
            return false;
        }

        #endregion
    }
}
