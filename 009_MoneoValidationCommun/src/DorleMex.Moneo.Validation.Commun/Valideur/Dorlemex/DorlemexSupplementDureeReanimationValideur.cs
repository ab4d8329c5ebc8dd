/*
 * Proposes a duration supplement for a resuscitation line whose start and end span at least 30
 * minutes; each end is built from a date plus a parsed time string. A missing date, an unparsable
 * time, a too-short span or a rule without suggested codes lets the line pass. Otherwise the
 * suggested supplement runs from 15 minutes after the service start to the last full 15-minute
 * block, and the original line's end is moved back to that first 15-minute mark.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementDureeReanimationValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return Moneo.Commun.Model.Validation.Validation.TYPE_VALIDATION_DORLEMEX_SUPPLEMENT_DUREE_REANIMATION; }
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
            if (!ligneFacture.DateService.HasValue) return true;

            DateTime heureDebutService;
            // Only the TimeOfDay of the parsed strings is used below; any date part produced by
            // parsing is ignored.
            if (!DateTime.TryParse(ligneFacture.HeureDebutService, out heureDebutService)) return true;
            if (!ligneFacture.DateFinService.HasValue) return true;

            DateTime heureFinService;
            if (!DateTime.TryParse(ligneFacture.HeureFinService, out heureFinService)) return true;

            // Pairing DateService with the start time and DateFinService with the end time lets a
            // span cross midnight. An end before the start gives a negative span, which is under
            // 30 minutes and passes.
            var start = ligneFacture.DateService.Value;
            start = start.Add(heureDebutService.TimeOfDay);
            var end = ligneFacture.DateFinService.Value;
            end = end.Add(heureFinService.TimeOfDay);
            var tempEcoule = end - start;
            // Il ne peut pas y avoir de supplement a moins de 30 min
            if (tempEcoule < new TimeSpan(0, 30, 00))
            {
                return true;
            }

            var codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            // Without suggested codes there is nothing to propose, so even a long enough span
            // passes.
            if (codesFacturation == null) return true;
            if (!codesFacturation.Any()) return true;

            contexteValideur.Description = Resources.DorlemexSupplementDureeReanimationValideurDescription;
            // The message reports the elapsed minutes and only the first suggested code.
            contexteValideur.Message = String.Format(Resources.DorlemexSupplementDureeReanimationValideurMessage, tempEcoule.TotalMinutes, CodeFacturation.CodeToString(codesFacturation.First()));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligneFacture);
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = Suggestion.CONST_TYPE_SUGGESTION_SUPPLEMENT;
            contexteValideur.Suggestion.CodesFacturation = codesFacturation;

            // Calculer le supplement de 15min par bloc depasse
            var ratio = Math.Floor(tempEcoule.TotalMinutes / 15);

            // Worked example: a service from 08:00 to 09:10 lasts 70 minutes, and Floor(70 / 15)
            // gives 4. The supplement therefore runs 08:15 to 09:00. The HH:mm strings keep only
            // hours and minutes, and the dates come from DateService and DateFinService.
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = heureDebutService.AddMinutes(15).ToString("HH:mm");
            contexteValideur.Suggestion.SupplementDateFinService = ligneFacture.DateFinService;
            contexteValideur.Suggestion.SupplementHeureFinService = heureDebutService.AddMinutes(ratio * 15).ToString("HH:mm");
            contexteValideur.Suggestion.NouvelleDateFinService = ligneFacture.DateService;
            // The original line's new end equals the supplement's start, so the two periods meet
            // at the first 15-minute mark instead of overlapping.
            contexteValideur.Suggestion.NouvelleHeureFinService = contexteValideur.Suggestion.SupplementHeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = ligneFacture.ElementsContextes;
            return false;
        }
    }
}
