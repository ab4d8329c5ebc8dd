/*
 * Proposes a growth-delay evaluation supplement for a line whose service date is at least 28 weeks
 * after the invoice's DateDebutMenstruation. It applies only if none of the rule's suggested codes
 * was already billed that same day on the current invoice or in its history. The per-line method
 * defers to SupplementEstApplicable. When that check answers yes, the line is reported with a
 * supplement suggestion carrying the line's date, start time and context elements, plus a
 * confirmation text.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementEvaluationRetardCroissanceValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return Moneo.Commun.Model.Validation.Validation.TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_EVALUATION_RETARD_CROISSANCE; }
        }

        protected override Boolean ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override Boolean ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override Boolean ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // When the applicability check says no, the line passes with no message.
            if (SupplementEstApplicable(contexte, contexteValideur) == false)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexSupplementEvaluationRetardCroissanceValideurDescription;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Message = String.Format(Resources.DorlemexSupplementEvaluationRetardCroissanceValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = Suggestion.CONST_TYPE_SUGGESTION_SUPPLEMENT;
            // If the rule lists no codes, this stays null, and no same-day search was run.
            contexteValideur.Suggestion.CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);
            contexteValideur.TexteConfirmation = Resources.DorlemexSupplementEvaluationRetardCroissanceValideurTexteConfirmation;
            return false;
        }

        /// <summary>
        /// Returns true only when both dates exist, the 28-week threshold is reached and the
        /// same-day search finds no line with the suggested codes. A null code list skips the
        /// search and answers true.
        /// </summary>
        private Boolean SupplementEstApplicable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var dateService = ligneFacture?.DateService;
            if (dateService == null) return false;

            var dateDebutMenstruation = contexte?.Facture?.DateDebutMenstruation;
            if (dateDebutMenstruation == null) return false;

            // Weeks are fractional: 196 days gives exactly 28.0 and qualifies, while 195 days
            // gives about 27.86 and does not.
            var nombreSemainesDepuisDM = (dateService.Value - dateDebutMenstruation.Value).TotalDays / 7;
            if(nombreSemainesDepuisDM < 28) return false;

            var codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation;
            if (codesFacturation == null) return true;

            var filtreRecherche = new FiltreFacture();
            filtreRecherche.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            // The rule's codes are mapped through AutoMapper to CodeFacturationValidation, the
            // element type the line filter's code list takes.
            filtreRecherche.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation.Select(cf => AutoMapper.Mapper.Map<CodeFacturationValidation>(cf)));
            filtreRecherche.FiltreLigneFacture.DateServiceDebut = dateService;
            // Adding one day and removing one tick covers the whole service day, up to
            // 23:59:59.9999999, when DateService is at midnight.
            filtreRecherche.FiltreLigneFacture.DateServiceFin = dateService.Value.AddDays(1).AddTicks(-1);
            var lignesFacture = LignesFactureTrouvees(filtreRecherche, contexte.Facture);

            // The same filter is reused in order. The current invoice is searched first with no
            // client exclusion set; IdClientExclus is then set to the invoice's client before the
            // history is searched.
            filtreRecherche.IdClientExclus = contexte.Facture.IdClient;
            var factures = contexte.HistoriqueFacture.ToList();
            lignesFacture.AddRange(LignesFactureTrouvees(filtreRecherche, factures));
            var lignesFactureTrouvees = lignesFacture.Count();

            // A single match in either search is enough to withhold the supplement.
            if (lignesFactureTrouvees >= 1) return false;

            return true;
        }
    }
}
