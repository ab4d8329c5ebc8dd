/*
 * Runs the mixed-remuneration non-billable check for assistance-role lines: the inherited
 * RoleAssistance flag makes the base role filter accept only role-4 lines, and when the base check
 * flags a line, its description and message are replaced with role-4 wording.
 */
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexNonFacturableMixteRole4Valideur : DorlemexNonFacturableMixteValideur
    {
        protected override bool RoleAssistance => true;

        protected override string ValidationType
        {
            get
            {
                return "dorlemexNonFacturableMixteRole4";
            }
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A true result from the base means the line passed or was out of scope, so only a
            // line the base has flagged reaches the overwrite below.
            if (base.ValiderRegleParLignesFacture(contexte, contexteValideur))
            {
                return true;
            }

            var ligneFacture = contexteValideur.LigneFactureEnCours;

            contexteValideur.Description = Resources.DorlemexNonFacturableMixteRole4ValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexNonFacturableMixteRole4ValideurMessage, Moneo.Commun.Model.CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }
    }
}
