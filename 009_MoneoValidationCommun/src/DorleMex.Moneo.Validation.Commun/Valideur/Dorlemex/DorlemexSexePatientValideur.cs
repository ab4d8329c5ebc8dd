/*
 * Fails an invoice line when the rule attached to its billing code names a sex that differs from
 * the patient's. ParseUtils turns the patient's sex string into a SexeEnumeration, which is
 * compared with the rule's Sexe code. On a mismatch, the masculine, feminine or unknown message is
 * chosen by the rule's value, not the patient's. Invoice-level validation always passes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSexePatientValideur : ValideurBase
    {
        #region Protected

        protected override string ValidationType => "dorlemexSexePatient";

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
            var validationEnCours = contexteValideur.ValidationEnCours;

            // Null-conditional access hands ParseSexeToSexeEnumeration a null when the invoice,
            // patient or sex is missing; what that yields depends on ParseUtils.
            var sexePatient = ParseUtils.ParseSexeToSexeEnumeration(contexte?.Facture?.Patient?.Sexe);

            // Une validation de sexe est sensee apparaître dans la regle
            SexeEnumeration? regleSexeValidation = validationEnCours?.Regle?.Sexe?.Code;
            // A rule without a sex code imposes no constraint, so every line passes.
            if (!regleSexeValidation.HasValue)
            {
                return true;
            }

            // Le patient possede le sexe souhaité pour cette regle de validation, salut !
            if (sexePatient == regleSexeValidation)
            {
                return true;
            }

            // Le code de facturation de la ligne possede un sexe incompatible avec le sexe du patient
            switch (regleSexeValidation)
            {
                case SexeEnumeration.masculin:
                    contexteValideur.Description = Properties.Resources.DorlemexSexePatientValideurMasculinDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexSexePatientValideurMasculinMessage,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
                    break;
                case SexeEnumeration.feminin:
                    contexteValideur.Description = Properties.Resources.DorlemexSexePatientValideurFemininDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexSexePatientValideurFemininMessage,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
                    break;

                // Any value other than masculin and feminin shares the inconnu branch.
                default:
                case SexeEnumeration.inconnu:
                    contexteValideur.Description = Properties.Resources.DorlemexSexePatientValideurInconnuDescription;
                    contexteValideur.Message = string.Format(Properties.Resources.DorlemexSexePatientValideurInconnuDescription,
                        CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
                    break;
            }

            // Every mismatch path ends here after setting Description, Message and Propriete.
            return false;
        }
        #endregion
    }
}
