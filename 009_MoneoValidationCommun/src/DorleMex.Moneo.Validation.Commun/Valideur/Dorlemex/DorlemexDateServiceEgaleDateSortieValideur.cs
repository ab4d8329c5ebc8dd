namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;

    #endregion DorleMex

    /// <summary>
    /// DorlemexDateServiceEgaleDateSortieValideur - Neuvième cas de validation.
    /// </summary>
    public class DorlemexDateServiceEgaleDateSortieValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexDateServiceEgaleDateSortie";
            }
        }

        /// <summary>
        /// Valide si la validation est éligible par ligne facture.
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la validation est éligible par ligne facture.</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility depends on the line's billing code.
            return this.ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide si la règle est valide (par facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par facture)</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Validation.
            return true;
        }

        /// <summary>
        /// Valide si la règle est valide (par lignes facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par lignes facture)</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Date sortie.
            var dateSortie = contexte?.Facture?.DateSortie;
            // With no exit date on the invoice there is nothing to compare, so the line passes. A
            // null contexte or Facture also ends here.
            if (dateSortie == null)
            {
                return true;
            }

            var dateService = ligne?.DateService;
            // A null line also returns here, because its service date reads as null.
            if (dateService == null)
            {
                return true;
            }

            // Date de service égale à la date de sortie.
            if (DateTime.Compare((DateTime)dateService, (DateTime)dateSortie) == 0)
            {
                // DateTime.Compare compares full ticks, so the time of day counts. A service at
                // 10:00 and an exit at 14:00 on the same day are not equal and fail.
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexDateServiceEgaleDateSortieValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexDateServiceEgaleDateSortieValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
            // The error targets the line's service date rather than its billing code.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligne);

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
