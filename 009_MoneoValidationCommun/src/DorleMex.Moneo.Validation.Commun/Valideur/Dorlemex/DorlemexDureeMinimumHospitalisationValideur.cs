namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;

    #endregion DorleMex

    /// <summary>
    /// DorlemexDureeMinimumHospitalisationValideur - Douzième cas de validation.
    /// </summary>
    public class DorlemexDureeMinimumHospitalisationValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexDureeMinimumHospitalisation";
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
            // contexte.Facture, the line and validation.Regle are dereferenced without null
            // checks, so the caller must supply all three.
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Date d'entrée.
            var dateEntree = contexte.Facture.DateEntree;
            if (dateEntree == null)
            {
                return true;
            }

            // Date de service.
            var dateService = ligne.DateService;
            if (dateService == null)
            {
                return true;
            }

            // Période de temps du Masque.
            PeriodeTemps periodeTempsMasque = validation.Regle.PeriodeTemps;
            // When the rule defines no time period, there is no minimum to enforce and the line
            // passes.
            if (periodeTempsMasque == null)
            {
                return true;
            }

            // Period de temps est en heures.
            if (periodeTempsMasque.Unite != DureeUniteEnumeration.Heure)
            {
                // Only periods expressed in hours are checked. Any other unit passes.
                return true;
            }

            // Calcul de la durée d'hospitalisation.
            if ( !ligne.DateService.HasValue )
            {
                return true;
            }

            // Example: entry at 08:00 and service at 20:00 the same day gives 12 h. With Valeur 24
            // the allowed span is 24 h, so the line is invalid. A span of exactly 24 h passes. A
            // service date before the entry date gives a negative span, which is below any
            // non-negative allowance.
            TimeSpan dureeHospialisation = dateService.Value - dateEntree.Value;

            // Durée permise.
            TimeSpan dureePermise = TimeSpan.FromHours(periodeTempsMasque.Valeur);

            // Valide si la durée d'hospitalisation est supérieure à la durée permise.
            if (dureeHospialisation >= dureePermise)
            {
                /* Date sortie supérieure. */
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexDureeMinimumHospitalisationValideurDescription;
            // The second placeholder receives the allowed span in hours, for example 24.
            contexteValideur.Message = string.Format(Resources.DorlemexDureeMinimumHospitalisationValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation), dureePermise.TotalHours);
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
