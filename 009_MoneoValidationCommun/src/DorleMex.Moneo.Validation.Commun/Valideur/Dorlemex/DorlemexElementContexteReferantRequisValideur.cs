using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe DorlemexElementContexteReferantRequisValideur.
    /// </summary>
    /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase" />
    public class DorlemexElementContexteReferantRequisValideur : ValideurBase
    {
        /// <summary>
        /// Type de la validation
        /// </summary>
        protected override string ValidationType => "dorlemexElementContexteReferantRequis";

        /// <summary>
        /// Méthode utilisée par le validateur pour déterminer si la validation est éligible à être exécutée
        /// par ligne de facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si l'appel est éligible ou non</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur) =>
            ValidationEstEligibleParElementsContexte(contexte, contexteValideur);

        /// <summary>
        /// Méthode utilisée par le validateur pour valider une règle de validation par facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si la facture est valide ou non</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur) => true;

        /// <summary>
        /// Méthode utilisée par le validateur pour valider une règle de validation par ligne de facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si la facture est valide ou non</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A missing current line makes every field below read as null, so such a line fails
            // this rule.
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var referenceProfessionnel = ligneFacture?.ReferenceProfessionnel;

            // Passes only when the type is filled and at least one of licence, name or first name
            // is filled. An empty type fails even when all three are filled. A null reference
            // fails as well.
            if (!((string.IsNullOrEmpty(referenceProfessionnel?.Licence) &&
                   string.IsNullOrEmpty(referenceProfessionnel?.Nom) &&
                   string.IsNullOrEmpty(referenceProfessionnel?.Prenom)) ||
                  string.IsNullOrEmpty(referenceProfessionnel?.TypeReferenceProfessionnel)))
            {
                return true;
            }

            // Which context elements go into the message is decided by ElementsContexteEligibles.
            var elementsContexteEligibles = ElementsContexteEligibles(contexteValideur, ligneFacture);

            // Codes are joined with ", ", so two eligible elements give a single text such as "X,
            // Y" for the message placeholder.
            var elementsContexte = string.Join(", ", elementsContexteEligibles.Select(ec => ElementContexte.CodeToString(ec)));

            contexteValideur.Description = Resources.DorlemexElementContexteReferantRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexElementContexteReferantRequisValideurMessage, elementsContexte);
            // The error always points to the licence property, even when only the type is missing.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelLicence, ligneFacture);
            return false;
        }
    }
}
