using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Validation correspondant aux heures de début et de fin de service pour un rôle de facturation
    /// </summary>
    public class DorlemexDureeInterventionMaximumValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexDureeInterventionMaximum"; } }

        /// <summary>
        /// Vérifie que la validation est eligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility depends only on the line's billing code. The invoice-level check below
            // always passes, so this rule acts on each line alone.
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Validation au niveau de facture
        /// </summary>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            DorleMex.Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // A missing time rule means there is no maximum to enforce, so the line passes.
            DorleMex.Moneo.Commun.Model.Validation.PeriodeTemps regle = validation.Regle.PeriodeTemps;
            if (regle == null)
            {
                // Il n'y a pas de règle de temps alors pas de validation temporelle
                return true;
            }

            // Regle.Valeur is read as minutes. A rule in any other unit is skipped rather than
            // converted.
            if (regle.Unite != DureeUniteEnumeration.Minute)
            {
                // Les unités de temps sont en minutes uniquement
                return true;
            }

            // Vérification de la présence d'une date service requise
            if (!ligneFacture.DateService.HasValue)
            {
                // Il manque la date de service et ce n'est pas géré par cette vérification
                return true;
            }

            // Vérification de la présence d'une heure de début de service requise
            DateTime dateHeureDebutService;
            // Only TimeOfDay from the parsed value is used later, so any date part in the hour
            // string is ignored. An unparsable hour counts as missing and the line passes.
            if (!DateTime.TryParse(ligneFacture.HeureDebutService, out dateHeureDebutService))
            {
                // Il manque l'heure de service et ce n'est pas géré par cette vérification
                return true;
            }

            // Vérification de la présence d'une date fin service requise
            if (!ligneFacture.DateFinService.HasValue)
            {
                // Il manque la date de fin de service et ce n'est pas géré par cette vérification
                return true;
            }

            // Vérification de la présence d'une heure de fin de service requise
            DateTime dateHeureFinService;
            if (!DateTime.TryParse(ligneFacture.HeureFinService, out dateHeureFinService))
            {
                // Il manque l'heure de service et ce n'est pas géré par cette vérification
                return true;
            }

            // Combiner date service avec heure de service
            DateTime dateHeureDebutServiceValeur = ligneFacture.DateService.Value;
            // Assumes DateService holds a date at midnight. For example, a service date plus a
            // parsed 13:45 gives that day at 13:45.
            dateHeureDebutServiceValeur = dateHeureDebutServiceValeur.Add(dateHeureDebutService.TimeOfDay);

            // Combiner date fin service avec heure de fin de service
            DateTime dateHeureFinServiceValeur = ligneFacture.DateFinService.Value;
            dateHeureFinServiceValeur = dateHeureFinServiceValeur.Add(dateHeureFinService.TimeOfDay);

            // Temps écoulé
            TimeSpan tempsEcoule = dateHeureFinServiceValeur - dateHeureDebutServiceValeur;
            // For example, Valeur 90 gives 1h30. A start of 08:00 and an end of 09:45 on the same
            // day give 1h45 and fail.
            TimeSpan tempsEcouleValeurReference = TimeSpan.FromMinutes(regle.Valeur);

            // Comparaison date heure Debut & Fin Service <= Duree maximale
            if (tempsEcoule <= tempsEcouleValeurReference)
            {
                // C'est une calcul positif
                return true;
            }


            // The error is reported against the service date, not the end date.
            contexteValideur.Description = Resources.DorlemexDureeInterventionMaximumValideurDescription;
            contexteValideur.Message = Resources.DorlemexDureeInterventionMaximumValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.LigneFactureDateService, ligneFacture);

            // On retourne Faux
            return false;
        }
    }
}
