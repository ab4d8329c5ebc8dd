/*
 * Fails an invoice line whose billing code the rule covers when the inherited PatientEstVulnerable
 * check says the patient is not vulnerable; invoice-level validation always passes. The error
 * carries the line's billing code in its message and points at that code through Propriete.
 */
using DorleMex.Moneo.Commun;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientVulnerableValideur : ValideurBase
    {
        #region Protected

        protected override string ValidationType => "dorlemexPatientVulnerable";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // Because of null-conditional access, a missing invoice, patient or inscription all
            // yield null here.
            PatientInscription inscription = contexte?.Facture?.Patient?.Inscription;

            // With no inscription the line passes instead of being checked, so a patient without
            // inscription data never gets this error.
            if (inscription == null)
            {
                // On evite qu'il y ait un plantage
                return true;
            }

            // Le patient est vulnerable
            if (PatientEstVulnerable(contexte, contexteValideur))
            {
                return true;
            }

            // Le patient n'est pas vulnerable => On cree l'erreur
            contexteValideur.Description = Properties.Resources.DorlemexPatientVulnerableValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientVulnerableValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }
        #endregion
    }
}
