/*
 * Rejects eligible billing lines when PatientEstInscrit, called with false as its third argument,
 * reports the patient as registered. Eligibility is by billing code, and the invoice-level rule
 * always passes.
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
    public class DorlemexNonFacturableMedecinFamilleValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "dorlemexNonFacturableMedecinFamille"; }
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

            // An unregistered patient passes; only a registered one produces the error below.
            if (!PatientEstInscrit(contexte, contexteValideur, false))
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexNonFacturableMedecinFamilleValideurDescription;
            // The message names the current line's billing code, and the error points at that
            // code.
            contexteValideur.Message = string.Format(Resources.DorlemexNonFacturableMedecinFamilleValideurMessage, 
                                                     CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
    }
}
