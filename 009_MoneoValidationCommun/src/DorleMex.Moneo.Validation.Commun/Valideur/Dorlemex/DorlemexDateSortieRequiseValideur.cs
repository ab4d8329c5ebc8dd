/*
 * Mirrors the entry-date check for the exit date: an eligible line passes only if its invoice has
 * an exit date, otherwise the context receives a description, a message with the line's billing
 * code and the invoice exit-date property.
 */
using System;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexDateSortieRequiseValideur : ValideurBase
    {
        #region '---------- Proprietes'

        protected override string ValidationType
        {
            get { return "dorlemexDateSortieRequise"; }
        }

        #endregion '---------- Proprietes'

        #region '---------- Méthodes'

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Always passes at invoice level, so any failure is reported against a specific line.
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // A null context, invoice or date all count as missing and lead to the failure branch
            // below.
            DateTime? dateSortie = contexte?.Facture?.DateSortie;

            if (dateSortie != null)
            {
                return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexDateSortieRequiseValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexDateSortieRequiseValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
            // The property points to the invoice field rather than to the line.
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.FactureDateSortie);

            return false;
        }

        #endregion '---------- Méthodes'
    }
}
