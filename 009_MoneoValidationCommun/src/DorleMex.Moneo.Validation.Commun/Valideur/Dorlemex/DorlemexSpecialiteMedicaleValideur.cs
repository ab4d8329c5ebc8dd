/*
 * Checks each line that is eligible by billing code against the medical specialties listed in its
 * rule. When the invoice's professional matches none of them, it reports a violation on that line.
 * The invoice-level check always passes, so all the work happens per line.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System.Linq;

    public class DorlemexSpecialiteMedicaleValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexSpecialiteMedicale";

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            SpecialiteMedicale professionnelSpecialiteMedicale;

            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // With no specialty list in the rule, or no specialty on the professional, there is
            // nothing to compare, so the line passes.
            var regleSm = validation?.Regle?.SpecialitesMedicale;
            if (regleSm == null) return true;

            professionnelSpecialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale;
            if (professionnelSpecialiteMedicale == null) return true;
            // When an entry's Code is null or empty, it matches on agreement number alone. For
            // example, an entry with NumeroEntente 2 and an empty code accepts any professional
            // under agreement 2. Otherwise both fields must be equal.
            if (regleSm.Any(sm =>
                sm.NumeroEntente == professionnelSpecialiteMedicale.NumeroEntente &&
                (string.IsNullOrEmpty(sm.Code) || sm.Code == professionnelSpecialiteMedicale.Code)))
            {
                return true;
            }

            // On failure, the message names the line's billing code and the error is attached to
            // that code property.
            contexteValideur.Description = Resources.DorlemexSpecialiteMedicaleValideurDescription;
            contexteValideur.Message = string.Format(
                Resources.DorlemexSpecialiteMedicaleValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete =
                Model.ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            return false;
        }
    }
}
