/*
 * Checks that the activity sector of the invoice's dispensing place is among the sectors listed on
 * the current rule, failing the eligible line with a description, a message carrying its billing
 * code and a property on the line's billing code, while a missing sector passes.
 */
using System.Linq;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSecteurActiviteValideur : ValideurBase
    {
        #region '---------- Proprietes'

        protected override string ValidationType
        {
            get { return "dorlemexSecteurActivite"; }
        }

        #endregion '---------- Proprietes'

        #region '---------- Méthodes'

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Passes at invoice level; the sector check runs per line.
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            string codeSecteurActivite = contexte?.Facture?.LieuDispensation?.SecteurActivite?.Code;

            // A null anywhere along the context, invoice, place or sector chain, or an empty code,
            // counts as conforming.
            if (string.IsNullOrEmpty(codeSecteurActivite))
            {
                return true;
            }

            // Codes match by exact, case-sensitive string equality, so a sector code "A1" passes
            // only if some rule sector has Code "A1"; an empty rule list fails every line whose
            // invoice has a sector.
            if (validation.Regle.SecteursActivite.Any(sa => sa.Code == codeSecteurActivite))
            {
                return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexSecteurActiviteValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexSecteurActiviteValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);

            return false;
        }

        #endregion '---------- Méthodes'
    }
}
