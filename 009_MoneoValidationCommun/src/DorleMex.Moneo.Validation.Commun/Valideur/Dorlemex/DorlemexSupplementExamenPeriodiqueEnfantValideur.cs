/*
 * Proposes a supplement on a child's line when several conditions hold. The patient must be at
 * most 63 months old at the service date and registered, the current invoice must have lines
 * matching the cabinet establishment masks, and SupplementEstApplicable must find room under the
 * frequency cap. ValiderRegleParLignesFacture runs these checks in order and returns true, meaning
 * no finding, at the first one that fails. SupplementEstApplicable then counts lines with the
 * rule's codes in an age-dependent period, across both the current invoice and
 * contexte.HistoriqueFacture. A finding returns false and carries the rule's suggested codes, the
 * line's date, its start hour and its context elements.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementExamenPeriodiqueEnfantValideur : ValideurBase
    {
        protected override string ValidationType { get { return "dorlemexSupplementExamenPeriodiqueEnfant"; } }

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
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var professionnel = contexte?.Facture?.Professionnel;

            if (professionnel == null)
            {
                return true;
            }

            var dateNaissancePatientFacture = contexte?.Facture?.Patient?.DateNaissance;
            if (!dateNaissancePatientFacture.HasValue)
            {
                return true;
            }

            var ligneDateService = ligneFacture?.DateService;
            if (!ligneDateService.HasValue)
            {
                return true;
            }

            // Age is taken at the service date, not today. A child 63 months old at service still
            // qualifies, while one at 64 months passes without a finding.
            var age = AgeUtils.CalculerAge(dateNaissancePatientFacture.Value, ligneDateService.Value);
            if (age.EnMois > 63)
            {
                return true;
            }

            // When PatientEstInscrit returns false, called with false as its last argument, the
            // line passes.
            if (!PatientEstInscrit(contexte, contexteValideur, false))
            {
                return true;
            }

            var filtreFacture = new FiltreFacture();
            // The filter is scoped by the validation's NiveauHistorique relative to the current
            // invoice and then limited to the MasquesLieuCabinet masks. The count runs on the
            // current invoice only, and zero matches means no suggestion.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.MasquesEtablissement = Moneo.Commun.Model.Validation.Masque.MasquesLieuCabinet();

            var nbLignes = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            if (nbLignes == 0)
            {
                return true;
            }

            // The frequency check runs last because it is the only one that searches the history.
            if (!SupplementEstApplicable(contexte, contexteValideur))
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexSupplementExamenPeriodiqueEnfantValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexSupplementExamenPeriodiqueEnfantValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            // Unlike the weekend rule, the suggested codes are assigned as they are, so a missing
            // list leaves CodesFacturation null on an otherwise complete suggestion.
            contexteValideur.Suggestion.CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
            // Date and start hour are copied from the flagged line, and the context elements are
            // built from the invoice and that line.
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);

            return false;
        }

        /// <summary>
        /// Description : Verifier que le supplement est applicable pour les codes de la regle.
        ///
        /// - Enfant de 21 mois ou moins : au plus 8 cotations entre la naissance et 22 mois.
        /// - Enfant de plus de 21 mois : au plus 1 cotation sur l'année en cours.
        /// - Aucune cotation existante le jour du service.
        /// </summary>
        private bool SupplementEstApplicable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Both branches below overwrite these starting values, so DateTime.Now never reaches
            // the filter.
            DateTime dateDebutPeriode = DateTime.Now;
            DateTime dateFinPeriode = DateTime.Now;
            int nbObligationFrequenceOccurence = 0;

            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var patientFacture = contexte?.Facture?.Patient;
            var dateNaissancePatientFacture = patientFacture?.DateNaissance;
            if (!dateNaissancePatientFacture.HasValue)
            {
                return false;
            }

            var ligneDateService = ligneFacture?.DateService;
            if (!ligneDateService.HasValue)
            {
                return false;
            }

            var age = AgeUtils.CalculerAge(dateNaissancePatientFacture.Value, ligneDateService.Value);

            // At 21 months or less the cap is 8 and the window runs from birth to one tick before
            // birth plus 22 months. Otherwise the cap is 1 and the window is the service date's
            // calendar year, from 1 January to the last tick of 31 December.
            if (age.EnMois <= 21)
            {
                nbObligationFrequenceOccurence = 8;
                dateDebutPeriode = dateNaissancePatientFacture.Value;
                dateFinPeriode = dateDebutPeriode.AddMonths(22).AddTicks(-1);
            }
            else
            {
                nbObligationFrequenceOccurence = 1;
                DateTime debanneeEnCours = new DateTime(ligneDateService.Value.Year, 1, 1);
                DateTime finanneeEnCours = new DateTime(ligneDateService.Value.Year, 12, 31).AddDays(1).AddTicks(-1);

                dateDebutPeriode = debanneeEnCours;
                dateFinPeriode = finanneeEnCours;
            }

            var regle = validation?.Regle;
            var codesFacturationValidation = regle?.CodesFacturation;
            // Without rule codes there is nothing to count, so the supplement is treated as
            // inapplicable.
            if (codesFacturationValidation == null || !codesFacturationValidation.Any())
            {
                return false;
            }

            var filtreFacture = new FiltreFacture();
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationValidation);

            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateDebutPeriode;
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateFinPeriode.AddDays(1).AddTicks(-1);

            // Matches are gathered twice, first from the current invoice and then from the
            // history. IdClientExclus is set between the two searches, so the exclusion only
            // affects the history pass.
            var lignesTrouvees = LignesFactureTrouvees(filtreFacture, contexte.Facture);
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            var historiqueFacture = contexte.HistoriqueFacture.ToList();
            lignesTrouvees.AddRange(LignesFactureTrouvees(filtreFacture, historiqueFacture));

            // A match with exactly the same DateService blocks the supplement whatever the count.
            var ligneDuJour = lignesTrouvees.Any(lft => DateTime.Compare(lft.DateService.Value, ligneDateService.Value) == 0);
            // This flag is true while fewer lines than the cap were found. With a cap of 8, seven
            // lines give true and eight give false.
            var nbMaxAtteind = lignesTrouvees.Count() < nbObligationFrequenceOccurence;

            return !ligneDuJour && nbMaxAtteind;

        }
    }
}
