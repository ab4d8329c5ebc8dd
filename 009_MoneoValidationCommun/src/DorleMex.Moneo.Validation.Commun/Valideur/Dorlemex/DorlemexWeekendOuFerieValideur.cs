/*
 * Flags lines targeted by the rule when the service falls on a Saturday, Sunday or holiday, and
 * offers replacement billing codes when the rule supplies any. Eligibility is decided through
 * ValidationEstEligibleParCodeFacturation, and lines on a weekday that is not a holiday pass
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexWeekendOuFerieValideur: ValideurBase
    {
        protected override string ValidationType => "dorlemexSuggestionWeekEndOuFeries";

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
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // A holiday matches only when its Date equals the service date exactly.
            // DateService.Value is read directly, so the line must carry a service date.
            bool estFerie = contexte.JoursFeries.Any(jf => jf.Date == ligneFacture.DateService);
            bool estDimSamedi = ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday;
            bool estJourNormal = !estFerie && !estDimSamedi;

            if (estJourNormal)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexWeekendOuFerieValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexWeekendOuFerieValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // The suggestion is optional: without codes on the rule's suggestion, the line is
            // still flagged, just with no replacement offered.
            List<CodeFacturation> codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();

            if (codesFacturation != null && codesFacturation.Any())
            {
                contexteValideur.Suggestion = new Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                // The rule's codes are first copied into a new list by ToList, so the suggestion
                // does not share the rule's collection.
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturation);              
            }

            return false;
        }
    }
}
