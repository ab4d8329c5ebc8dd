using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe DorlemexSituationPatientInvalideValideur.
    /// </summary>
    /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase" />
    public class DorlemexSituationPatientInvalideValideur : ValideurBase
    {
        /// <summary>
        /// Type de la validation
        /// </summary>
        protected override string ValidationType => "dorlemexSituationPatientInvalide";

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
            var validation = contexteValideur.ValidationEnCours;

            // Without a birth date the age cannot be computed, so the line passes.
            var dateNaissancePatient = contexte?.Facture?.Patient?.DateNaissance;

            if (dateNaissancePatient == null)
                return true;

            var dateService = ligneFacture?.DateService;

            // Without a service date the line passes as well.
            if (dateService == null)
                return true;

            // Both casts are safe because the nulls were ruled out above. The age is taken at the
            // service date, not today.
            var ageAnnees = AgeUtils.CalculerAge((System.DateTime)dateNaissancePatient, (System.DateTime)dateService).EnAnnees;

            // The comparison is exact and case-sensitive. A null or any other situation goes to
            // default and passes.
            switch (contexte?.Facture?.SituationPatient)
            {
                case "enfant":
                    // Up to one full year old is accepted. A patient aged 2 at the service date
                    // reaches the error below.
                    if (ageAnnees <= 1)
                        return true;

                    break;

                default:
                    return true;
            }

            contexteValideur.Description = Resources.DorlemexSituationPatientInvalideValideurDescription;
            // This message is used only for the "enfant" case that falls through when the patient
            // is older than one year.
            contexteValideur.Message = Resources.DorlemexSituationPatientInvalideValideurPlusUnAnMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureSituationPatient, ligneFacture);
            return false;
        }
    }
}
