/*
 * Fails the per-line check when the invoice's IndiceMasseCorporelle is above 9900, while the
 * invoice-level hook always passes. Line eligibility uses the base line check, and the error
 * points at the invoice's index property rather than at the line.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexImcMaximumValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexImcMaximum";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;

            int? indiceMasseCorporelle = contexte?.Facture?.IndiceMasseCorporelle;
            // The bound is inclusive: 9900 passes and 9901 fails. A missing index, context or
            // invoice also passes.
            if (!indiceMasseCorporelle.HasValue
                || indiceMasseCorporelle.Value <= 9900)
                return true;

            contexteValideur.Description = Properties.Resources.DorlemexImcMaximumValideurDescription;
            contexteValideur.Message = Properties.Resources.DorlemexImcMaximumValideurMessage;
            // No line is given to Value, so the error targets the invoice field.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureIndiceMasseCorporelle);

            return false;
        }
    }
}
