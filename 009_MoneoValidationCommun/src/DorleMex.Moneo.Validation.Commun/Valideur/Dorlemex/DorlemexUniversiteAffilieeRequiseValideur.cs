/*
 * Rejects an invoice line unless it carries a reference place whose type is the
 * affiliated-university value. It only runs on lines passing the inherited billing-code
 * eligibility check, and the invoice-level rule always passes. On failure, the description, a
 * message naming the line's billing code and the reference-place-type property are set on the
 * validator context and false is returned.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexUniversiteAffilieeRequiseValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexUniversiteAffilieeRequise";

        protected override bool ValidationEstEligibleParLigneFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur) => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        protected override bool ValiderRegleParFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur) => true;

        protected override bool ValiderRegleParLignesFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var lieuReferenceCode = ligneFacture?.LieuReference?.Code;
            var lieuReferenceCodePostal = ligneFacture?.LieuReference?.CodePostal;
            var typeLieuReference = ligneFacture?.TypeLieuReference;

            // The line passes when the reference place has a code or a postal code and the type
            // string equals the enumeration name; the OR is applied before the AND. Example:
            // postal code set, code empty and type matching gives true, while both empty gives
            // false whatever the type.
            var dps811SansLieuxRefAbsents = !string.IsNullOrEmpty(lieuReferenceCode);
            dps811SansLieuxRefAbsents |= !string.IsNullOrEmpty(lieuReferenceCodePostal);
            dps811SansLieuxRefAbsents &= typeLieuReference == TypeLieuReferenceEnumeration.UniversiteAffiliee.ToString();

            if (dps811SansLieuxRefAbsents)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexUniversiteAffilieeRequiseValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexUniversiteAffilieeRequiseValideurMessage, Moneo.Commun.Model.CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = Model.ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureTypeLieuReference_universiteaffiliee, ligneFacture);

            return false;
        }
    }
}
