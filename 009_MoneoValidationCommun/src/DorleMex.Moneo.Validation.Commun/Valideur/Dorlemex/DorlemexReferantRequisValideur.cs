/*
 * Flags an invoice line whose professional reference is missing. It only runs on lines that pass
 * the inherited billing-code eligibility check, and the invoice-level rule always passes, so only
 * the per-line rule can report. When the reference is judged absent, the description, a message
 * naming the line's billing code and the licence property are written to the validator context
 * before false is returned.
 */
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexReferantRequisValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexReferantRequis";

        protected override bool ValidationEstEligibleParLigneFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur) => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        protected override bool ValiderRegleParFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur) => true;

        protected override bool ValiderRegleParLignesFacture(Model.ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var referentProfessionnel = ligneFacture?.ReferenceProfessionnel;

            // The reference counts as absent when licence, last name and first name are all empty,
            // or when its type is empty whatever the rest holds, because the OR is applied after
            // the two ANDs; a null line or reference makes every test empty. Example: licence
            // filled but type empty still gives absent.
            var referentRequisAbsent = string.IsNullOrEmpty(referentProfessionnel?.Licence);
            referentRequisAbsent &= string.IsNullOrEmpty(referentProfessionnel?.Nom);
            referentRequisAbsent &= string.IsNullOrEmpty(referentProfessionnel?.Prenom);
            referentRequisAbsent |= string.IsNullOrEmpty(referentProfessionnel?.TypeReferenceProfessionnel);

            if (!referentRequisAbsent)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexReferantRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexReferantRequisValideurMessage, Moneo.Commun.Model.CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = Model.ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelLicence, ligneFacture);

            return false;
        }
    }
}
