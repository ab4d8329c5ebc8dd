using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe DorlemexReferantLicenceValideur.
    /// </summary>
    /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase" />
    public class DorlemexReferantLicenceValideur : ValideurBase
    {
        /// <summary>
        /// Type de la validation
        /// </summary>
        protected override string ValidationType => "dorlemexReferantLicence";

        /// <summary>
        /// Méthode utilisée par le validateur pour déterminer si la validation est éligible à être exécutée
        /// par ligne de facture.
        /// </summary>
        /// <param name="contexte">contexte de validation utilisé pour l'exécution des validateurs</param>
        /// <param name="contexteValideur">Contexte du validateur.</param>
        /// <returns>Valeur booléenne qui indique si l'appel est éligible ou non</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur) =>
            ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);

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
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var noLicenceNiveauProvincial = ligneFacture?.ReferenceProfessionnel?.Licence;

            // Only null is let through here. An empty string fails, because it does not parse as
            // an int below.
            if (noLicenceNiveauProvincial == null)
            {
                return true;
            }

            // int.TryParse also accepts surrounding spaces and a leading sign. Values beyond the
            // int range fail here before any truncation, so an 11-digit number is rejected.
            if (int.TryParse(noLicenceNiveauProvincial, out _))
            {
                // Only the first 6 characters are checked against the masks, so "1234567" is
                // compared as "123456".
                if (noLicenceNiveauProvincial.Length > 6)
                {
                    noLicenceNiveauProvincial = noLicenceNiveauProvincial.Substring(0, 6);
                }

                var masques = Masque.MasquesLicence();

                // Matching any one licence mask is enough to pass.
                if (masques.Any(m => m.Appliquer(noLicenceNiveauProvincial) == m.Valeur))
                {
                    return true;
                }
            }

            // Reached for non-numeric values, out-of-range numbers and values that match no mask.
            contexteValideur.Description = Resources.DorlemexReferantLicenceValideurDescription;
            contexteValideur.Message = Resources.DorlemexReferantLicenceValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureReferenceProfessionnel, ligneFacture);
            return false;
        }
    }
}
