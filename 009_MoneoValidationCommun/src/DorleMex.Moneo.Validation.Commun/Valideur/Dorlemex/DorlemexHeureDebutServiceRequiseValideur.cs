/*
 * Requires a service start time on each eligible invoice line: a null or empty string fails the
 * line, and the context then receives a description, a message with the line's billing code and a
 * property tied to that line's start-time field.
 */
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexHeureDebutServiceRequiseValideur : ValideurBase
    {
        #region '---------- Proprietes'

        protected override string ValidationType
        {
            get { return "dorlemexHeureDebutServiceRequise"; }
        }

        #endregion '---------- Proprietes'

        #region '---------- Méthodes'

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // No invoice-level rule applies; the check runs per line.
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            string heureDebutService = ligne?.HeureDebutService;

            // Null and empty are treated alike by IsNullOrEmpty, while a whitespace-only string
            // counts as present and passes.
            if (!string.IsNullOrEmpty(heureDebutService))
            {
                return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexHeureDebutServiceRequiseValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexHeureDebutServiceRequiseValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            // Unlike the invoice-level date checks, the line is passed along with the property so
            // the failure is tied to this line's start-time field.
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureHeureDebutService, ligne);

            return false;
        }

        #endregion '---------- Méthodes'
    }
}
