/*
 * Requires each eligible billing line to carry a transfer destination: a place code or a postal
 * code on its reference place, together with reference type R. Eligibility is by billing code, the
 * invoice-level rule always passes, and a failure points at the line's reference-type property.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexLieuTransfertPatientRequisValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "dorlemexLieuTransfertPatientRequis"; }
        }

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

            string codeLieu = ligneFacture?.LieuReference?.Code;
            string codePostalLieu = ligneFacture?.LieuReference?.CodePostal;
            string typeLieuReference = ligneFacture?.TypeLieuReference;

            // Evaluated in order as (code present OR postal code present) AND type equal to R's
            // name. For example, only a postal code with type R passes, while a code with any
            // other type, or type R with neither value, fails.
            bool validationPasse = !string.IsNullOrEmpty(codeLieu);
            validationPasse |= !string.IsNullOrEmpty(codePostalLieu);
            validationPasse &= (typeLieuReference == TypeLieuReferenceEnumeration.R.ToString());

            if (validationPasse)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexLieuTransfertPatientRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexLieuTransfertPatientRequisValideurMessage,
                                                     CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            // The error points at the reference-type field rather than at the billing code.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureTypeLieuReference_lieutransfertpatient, ligneFacture, null);
            return false;
        }
    }
}
