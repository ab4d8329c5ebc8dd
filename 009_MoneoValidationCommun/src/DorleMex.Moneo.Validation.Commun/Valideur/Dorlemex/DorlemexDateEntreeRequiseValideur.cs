/*
 * Flags an eligible invoice line as non-conforming whenever its invoice has no entry date, filling
 * the validator context with a description, a message naming the line's billing code and the
 * invoice entry-date property, while the per-invoice check passes unconditionally.
 */
using System;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexDateEntreeRequiseValideur : ValideurBase
    {
        #region '---------- Proprietes'

        protected override string ValidationType
        {
            get { return "dorlemexDateEntreeRequise"; }
        }

        #endregion '---------- Proprietes'

        #region '---------- Méthodes'

        /// <summary>
        /// A line is eligible exactly when the inherited billing-code check says so; no other
        /// condition is added.
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Pas de validation
            // Toute la logique de validation doit se faire par ligne de facture pour pouvoir spécifier le client
            // non-conforme dans la portee de validation
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // A null context, a null invoice or a null date all yield null here, so each of these
            // cases fails the line.
            DateTime? dateEntree = contexte?.Facture?.DateEntree;

            if (dateEntree != null)
            {
                return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexDateEntreeRequiseValideurDescription;
            // The line may be null, so its billing code is reached through ?. and the message is
            // still built from whatever CodeToString returns.
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexDateEntreeRequiseValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.FactureDateEntree);

            return false;
        }

        #endregion '---------- Méthodes'
    }
}
