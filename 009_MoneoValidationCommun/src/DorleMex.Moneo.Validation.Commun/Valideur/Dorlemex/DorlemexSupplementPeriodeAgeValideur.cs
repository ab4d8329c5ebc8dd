/*
 * Suggests an age-dependent supplement billing code while an invoice line is validated. The line
 * must have a service date, and the invoice must have at least one line matching the rule's
 * establishment masks. The code then walks the rule's age periods: the first period whose age
 * range fits the patient's age on the service date, when no line with one of the rule's billing
 * codes exists that day, fails the line. The failure carries a "suggestionSupplement" Suggestion
 * prefilled from the current line.
 */
using DorleMex.Moneo.Commun;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementPeriodeAgeValideur : ValideurBase
    {
        /// <summary>
        /// Compared with the suggested supplement's Code; either value adds a confirmation text to
        /// the failure.
        /// </summary>
        private const int CONST_CODE_FACTURATION_ANESTHESIE_REGIONALE_OU_GENERALE_1 = 6094;
        private const int CONST_CODE_FACTURATION_ANESTHESIE_REGIONALE_OU_GENERALE_2 = 6087;

        #region Protected

        protected override string ValidationType => "dorlemexSupplementPeriodeAge";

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
            var validationEnCours = contexteValideur.ValidationEnCours;
            var ligneFactureEnCours = contexteValideur?.LigneFactureEnCours;

            // Lifted null handling: a null line makes the left side null and ?? true returns true.
            // A line without a service date gives !false, which is true. Only a line with a
            // service date continues.
            if (!ligneFactureEnCours?.DateService.HasValue ?? true)
            {
                // La ligne de facturation du supplement possede une date de service invalide ou manquante
                return true;
            }

            // On determine les lignes de facture eligible
            FiltreFacture filtreFactureEligible = new FiltreFacture();

            filtreFactureEligible.MasquesEtablissement = validationEnCours?.Regle?.Masques?.ToList();
            // Le patient ne doit avoir aucune ligne de facturation du type eligible
            if (NombreLignesFactureTrouvees(filtreFactureEligible, contexte.Facture) == 0)
            {
                return true;
            }

            // Order matters: the loop returns on the first period that is eligible and not yet
            // billed, so at most one suggestion is made per line and later periods are never
            // examined.
            foreach (PeriodeAgeParCode periodeAgeParCode in validationEnCours.Regle.PeriodesAgeParCode)
            {
                var periodeAgeEstEligible = PeriodeAgeParCodeEstEligible(contexte, contexteValideur, periodeAgeParCode);

                // Si aucune periode age n'est trouver sur le code facturation principal, salut !
                if (!periodeAgeEstEligible)
                {
                    continue;
                }

                // Does not depend on the current period, since it searches for the rule's billing
                // codes; its answer is the same on every pass.
                var periodeAgeEstDejaFacture = PeriodeAgeParCodeEstDejaFacture(contexte, contexteValideur);

                // Si il a deja ete facture, salut !
                if (periodeAgeEstDejaFacture)
                {
                    continue;
                }

                // On a une erreur de validation avec les donnes suivantes
                contexteValideur.Description = validationEnCours.Description;
                contexteValideur.Message = string.Format(Properties.Resources.DorlemexSupplementPeriodeAgeValideurMessage,
                    CodeFacturation.CodeToString(ligneFactureEnCours.CodeFacturation),
                    CodeFacturation.CodeToString(periodeAgeParCode.CodeFacturation));
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFactureEnCours);
                contexteValideur.Suggestion = new Suggestion
                {
                    TypeSuggestion = "suggestionSupplement"
                };
                // The suggestion reuses the current line's service dates, hours, role and context
                // elements, so a supplement built from it matches the line it supplements.
                contexteValideur.Suggestion.CodesFacturation.Add(periodeAgeParCode.CodeFacturation);
                contexteValideur.Suggestion.SupplementDateService = ligneFactureEnCours.DateService;
                contexteValideur.Suggestion.SupplementHeureDebutService = ligneFactureEnCours.HeureDebutService;
                contexteValideur.Suggestion.SupplementDateFinService = ligneFactureEnCours.DateFinService;
                contexteValideur.Suggestion.SupplementHeureFinService = ligneFactureEnCours.HeureFinService;
                contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFactureEnCours);
                contexteValideur.Suggestion.Role = ligneFactureEnCours.Role;

                // Si un code d'anesthesie regionale ou generale est suggere comme code complementaire,
                //       Alors on demande a l'utilisateur de confirmer avant.
                if (periodeAgeParCode.CodeFacturation.Code == CONST_CODE_FACTURATION_ANESTHESIE_REGIONALE_OU_GENERALE_1
                    ||
                    periodeAgeParCode.CodeFacturation.Code == CONST_CODE_FACTURATION_ANESTHESIE_REGIONALE_OU_GENERALE_2)
                {
                    contexteValideur.TexteConfirmation = Properties.Resources.DorlemexSupplementPeriodeAgeValideurAnesthesieRegionaleOuGeneraleTexteConfirmation;
                }
                return false;
            }

            // No period was both eligible and unbilled, so the line passes.
            return true;
        }

        #endregion

        #region Privee

        /// <summary>
        /// Regarde si le code facturation a deja ete facture une fois sur le patient
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="contexteValideur"></param>
        /// <returns></returns>
        protected bool PeriodeAgeParCodeEstDejaFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validationEnCours = contexteValideur.ValidationEnCours;
            var ligneFactureEnCours = contexteValideur?.LigneFactureEnCours;

            FiltreFacture filtreFacture = new FiltreFacture();
            // The history level of the current validation sets up the filter first; the line
            // criteria below are added on top of it.
            filtreFacture.RafraichirFiltreNiveauHistorique(validationEnCours.NiveauHistorique, contexte.Facture);

            // Excluding the current line's IdClient keeps the line being validated from counting
            // as its own match.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFactureEnCours.IdClient);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(validationEnCours.Regle.CodesFacturation);
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFactureEnCours.DateService;
            // The window runs from the service date up to one tick before the same time on the
            // next day. For a date at midnight, that is the whole day through its last tick.
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFactureEnCours.DateService.Value.AddDays(1).AddTicks(-1);

            if (ligneFactureEnCours.Role.HasValue)
            {
                filtreFacture.FiltreLigneFacture.Roles.Add(ligneFactureEnCours.Role.Value);
            }

            var nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            // The history is searched only when the current invoice has no match, with the current
            // invoice's IdClient excluded at invoice level.
            if (nombreLignesFactureTrouvees == 0)
            {
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            return nombreLignesFactureTrouvees > 0;
        }

        /// <summary>
        /// Regarde si le code facturation lui-meme est valide en fonction de l'Age du patient
        /// </summary>
        /// <param name="contexte"></param>
        /// <param name="contexteValideur"></param>
        /// <returns></returns>
        protected bool PeriodeAgeParCodeEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur, PeriodeAgeParCode periodeAgeParCode)
        {
            var ligneFactureEnCours = contexteValideur?.LigneFactureEnCours;

            // A missing invoice, patient or birth date makes the period ineligible, as does a line
            // without a service date, so such lines never get a suggestion.
            var patientDateNaissance = contexte?.Facture?.Patient?.DateNaissance;

            if (!patientDateNaissance.HasValue)
            {
                return false;
            }

            if (!ligneFactureEnCours.DateService.HasValue)
            {
                return false;
            }

            // Age is computed at the service date, and the period's AgeEstEligible decides whether
            // it falls in range.
            Age ageAuxEntreesSejour = AgeUtils.CalculerAge(patientDateNaissance.Value, ligneFactureEnCours.DateService.Value);
            return periodeAgeParCode.AgeEstEligible(ageAuxEntreesSejour);
        }
        #endregion
    }
}
