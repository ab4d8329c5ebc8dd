/*
 * Fails a billing line when MasquesEtablissementEligibles rejects the invoice for the current
 * validator context. Eligibility goes through ValidationEstEligibleParLigneFactureBase rather than
 * a billing-code check, and the invoice-level rule always passes.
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
    public class DorlemexMasqueEtablissementValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get
            {
                return "dorlemexMasqueEtablissement";
            }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // Only the validator context and contexte.Facture are passed, not the line itself.
            if (MasquesEtablissementEligibles(contexteValideur, contexte.Facture))
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexMasqueEtablissementValideurDescription;
            // The failure message names the line's billing code, and the error points at that
            // code.
            contexteValideur.Message = string.Format(Resources.DorlemexMasqueEtablissementValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);

            return false;
        }
    }
}
