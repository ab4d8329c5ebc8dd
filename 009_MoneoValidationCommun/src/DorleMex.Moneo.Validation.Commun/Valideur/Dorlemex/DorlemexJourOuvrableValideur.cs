/*
 * Flags an eligible invoice line whose service date is a Saturday, a Sunday or a date listed in
 * contexte.JoursFeries. Eligibility depends only on the line's billing code. For such a date,
 * ValiderRegleParLignesFacture fills the description, message and property and returns false. It
 * attaches a replacement suggestion only when the rule defines suggested codes. Any other date
 * returns true.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Description : Reconnaitre automatiquement un service interdit le samedi / dimanche ou un jour officiel ferie.
    ///
    /// Exclusions : Suggérer les codes équivalents définis dans la règle.
    /// </summary>
    public class DorlemexJourOuvrableValideur : ValideurBase
    {
        protected override string ValidationType { get { return "dorlemexSuggestionJoursOuvrables"; } }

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

            // Holidays match by exact equality with DateService, so a holiday entry must carry the
            // same time of day as the service date to count.
            var isJourFerie = contexte.JoursFeries.Any(jf => jf.Date == ligneFacture.DateService);
            // The weekend test uses the day of week alone and does not depend on the holiday list.
            var isWeekEnd = ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday;
            var estJourOuvrable = !isJourFerie && !isWeekEnd;

            if (estJourOuvrable)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexJourOuvrableValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexJourOuvrableValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            // The finding points at the line's billing code, the field a replacement would change.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // The suggested codes come from the rule's Suggestion. A null anywhere in that chain,
            // or an empty list, leaves the line flagged but with no suggestion attached.
            var codesFacturationSuggestion = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            if (codesFacturationSuggestion != null && codesFacturationSuggestion.Any())
            {
                contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
                // The suggested codes are added to the suggestion's existing CodesFacturation
                // list, not assigned over it.
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturationSuggestion);
            }

            return false;
        }
    }
}
