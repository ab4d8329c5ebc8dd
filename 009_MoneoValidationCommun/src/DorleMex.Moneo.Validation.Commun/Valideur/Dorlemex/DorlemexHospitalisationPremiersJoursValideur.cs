/*
 * Rejects an invoice line whose service date falls after the invoice's DateEntree plus 39 days,
 * and offers the rule's suggestion codes as replacements when there are any. Missing entry or
 * service dates make the line pass. The invoice-level check always passes, and eligibility comes
 * from ValidationEstEligibleParCodeFacturation.
 */
using AutoMapper;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Collections.Generic;
using System.Linq;
using CodeFacturationValidation = DorleMex.Moneo.Commun.Model.CodeFacturationValidation;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexHospitalisationPremiersJoursValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get => "dorlemexHospitalisationPremiersJours";
        }

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) =>
                ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) => true;

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;

            // A null context or missing entry date passes. The current line is dereferenced
            // without a null check, so it must be set.
            var dateEntree = contexte?.Facture?.DateEntree;
            if (!dateEntree.HasValue)
            {
                return true;
            }

            var dateService = ligneFacture.DateService;
            if (!dateService.HasValue)
            {
                return true;
            }

            // This is the same D+39 boundary as the subsequent-days rule, with the test reversed.
            // With entry day D, a service on D+39 at the same time of day passes, and one on D+40
            // fails.
            var dateDebutJoursSubsequents = dateEntree.Value.AddDays(39);

            if (DateTime.Compare(dateService.Value, dateDebutJoursSubsequents) > 0)
            {
                contexteValideur.Description = Resources.DorlemexHospitalisationPremiersJoursValideurDescription;
                contexteValideur.Message = string.Format(
                    Resources.DorlemexHospitalisationPremiersJoursValideurMessage,
                    CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.LigneFactureCodeFacturationCode,
                    ligneFacture);

                // Suggestions are added only when the rule configures codes for them; otherwise no
                // Suggestion is set here.
                var suggestions = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();

                if (suggestions != null && suggestions.Any())
                {
                    contexteValideur.Suggestion = new DorleMex.Moneo.Commun.Model.Validation.Suggestion();

                    // Marks the suggested codes as replacements for the rejected billing code.
                    contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";

                    contexteValideur.Suggestion.CodesFacturation.AddRange(suggestions);
                }

                // The failure details were filled in above, whether or not a suggestion was added.
                return false;
            }
            return true;
        }
    }
}
