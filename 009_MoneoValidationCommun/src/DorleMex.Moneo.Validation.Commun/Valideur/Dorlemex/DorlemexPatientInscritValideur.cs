/*
 * Fails an invoice line whose billing code the rule covers when the inherited PatientEstInscrit
 * check rejects the patient; invoice-level validation always passes. On failure it sets
 * Description, a Message that embeds the line's billing code, and a Propriete pointing at that
 * code, then returns false.
 */
using DorleMex.Moneo.Commun;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientInscritValideur : ValideurBase
    {
        #region Protected

        protected override string ValidationType => "dorlemexPatientInscrit";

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

            // Le patient est inscrit
            if (PatientEstInscrit(contexte, contexteValideur))
            {
                return true;
            }

            // Reached only when the patient is not enrolled. Propriete names the billing code
            // field of the current line, so the error is attached to it.
            contexteValideur.Description = Properties.Resources.DorlemexPatientInscritValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientInscritValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }
        #endregion
    }
}
