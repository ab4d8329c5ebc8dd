/*
 * Checks once per invoice that the patient's sex agrees with the NAM according to
 * NamUtils.ValiderSexe, while the per-line rule always passes. A failure points at the invoice's
 * patient sex field, with no line attached.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Commun.Model.Validation;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexNamSexeValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "dorlemexNamSexe"; }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // When the scope targets a single invoice line, the invoice-wide check is skipped and
            // passes.
            if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            var nam = contexte?.Facture?.Patient?.Nam;
            var sexe = contexte?.Facture?.Patient?.Sexe;

            // A missing NAM passes, and so does a missing sex in the next test; only when both are
            // present can a mismatch fail.
            if (string.IsNullOrEmpty(nam))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(sexe) && !NamUtils.ValiderSexe(nam, sexe))
            {
                contexteValideur.Description = Resources.DorlemexNamSexeValideurDescription;
                contexteValideur.Message = Resources.DorlemexNamSexeValideurMessage;
                // The line argument is null because the error concerns the invoice's patient, not
                // a billing line.
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientSexe, null, null);

                return false;
            }

            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
    }
}
