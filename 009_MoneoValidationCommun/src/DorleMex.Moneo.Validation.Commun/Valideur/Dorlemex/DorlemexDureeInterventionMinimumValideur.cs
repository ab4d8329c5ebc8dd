using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Requires the service duration to be at least the minimum number of minutes set in the rule.
    /// </summary>
    public class DorlemexDureeInterventionMinimumValideur : ValideurBase
    {
        #region Methodes

        protected override string ValidationType { get { return "dorlemexDureeInterventionMinimum"; } }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une facture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Valide la régle contenue dans un ContexteValideur pour une ligne de facture, en vérifiant la condition
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur spécifique en cours d'utilisation.</param>
        /// <returns>
        ///     <c>true</c> Si la régle de validation est respectée pour la ligne de facture, sinon<c>false</c>.
        /// </returns>
        /// <seealso cref="DorleMex.Moneo.Validation.Commun.Valideur.ValideurBase.ValiderRegleParLignesFacture(DorleMex.Moneo.Validation.Commun.Model.ContexteValidation, DorleMex.Moneo.Validation.Commun.Valideur.ContexteValideur)" />
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // A rule with no period, or with a unit other than Minute, is not checked. Valeur is
            // only ever read as minutes.
            var periodeTemps = validation.Regle.PeriodeTemps;
            if (periodeTemps == null)
                return true;

            if(periodeTemps.Unite != DureeUniteEnumeration.Minute)
                return true;

            if (ligneFacture.DateService == null)
                return true;

            if (!DateTime.TryParse(ligneFacture.HeureDebutService, out DateTime heureDebutService))
                return true;

            if (ligneFacture.DateFinService == null)
                return true;

            if (!DateTime.TryParse(ligneFacture.HeureFinService, out DateTime heureFinService))
                return true;

            var dateHeureDebutService = ligneFacture.DateService.Value;
            dateHeureDebutService = dateHeureDebutService.Add(heureDebutService.TimeOfDay);

            var dateHeureFinService = ligneFacture.DateFinService.Value;
            dateHeureFinService = dateHeureFinService.Add(heureFinService.TimeOfDay);

            // The duration runs from DateService plus the start time to DateFinService plus the
            // end time. If the end is before the start, the duration is negative and fails any
            // positive minimum.
            var duree = dateHeureFinService - dateHeureDebutService;
            var dureeMinimum = TimeSpan.FromMinutes(periodeTemps.Valeur);

            // A duration equal to the minimum passes: with a minimum of 30, a 30-minute line
            // passes and a 29-minute line fails.
            if (duree >= dureeMinimum)
                return true;

            contexteValideur.Description = Resources.DorlemexDureeInterventionMinimumValideurDescription;
            // The message shows the rule's period through its own ToString, not the measured
            // duration.
            contexteValideur.Message = string.Format(Resources.DorlemexDureeInterventionMinimumValideurMessage, periodeTemps.ToString());
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligneFacture);
            return false;
        }
        #endregion Methodes
    }
}
