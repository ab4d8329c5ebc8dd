/*
 * Flags an invoice line for the intensive-care subsequent-days rule when its service date falls on
 * or before the invoice's entry date. Line eligibility is delegated to
 * ValidationEstEligibleParCodeFacturation, and the invoice-level step always passes, so the real
 * check is per line. A failing line gets a description, a message and a target property. It also
 * gets a replacement suggestion when the rule carries suggested codes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSoinsIntensifsJoursSubsequentsValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return Moneo.Commun.Model.Validation.Validation.TYPE_VALIDATION_DORLEMEX_SOINS_INTESIFS_JOURS_SUBSEQUENTS; }
        }

        protected override Boolean ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// The rule has no invoice-wide condition, so this step always passes and every decision is
        /// made per line.
        /// </summary>
        protected override Boolean ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override Boolean ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;

            var dateEntree = contexte?.Facture?.DateEntree;
            // Without both an entry date and a service date there is nothing to compare, so the
            // line passes rather than being flagged.
            if (dateEntree == null) return true;

            var dateLigneFacture = ligneFacture.DateService;
            if (dateLigneFacture == null) return true;

            var dateEntreeSansHeure = dateEntree.Value;
            // DateTime.Compare uses the full value, time included. A service and an entry both at
            // midnight on the same day give 0, so the line is flagged; any later service moment
            // passes.
            if (DateTime.Compare(dateLigneFacture.Value, dateEntreeSansHeure) <= 0)
            {
                contexteValideur.Description = Resources.DorlemexHospitalisationJoursSubsequentsValideurDescription;
                contexteValideur.Message = String.Format(Resources.DorlemexHospitalisationJoursSubsequentsValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

                var codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
                // With null or empty rule codes the line is still flagged, only without a
                // suggestion.
                if (codesFacturation != null && codesFacturation.Any())
                {
                    contexteValideur.Suggestion = new Suggestion();
                    contexteValideur.Suggestion.TypeSuggestion = Suggestion.CONST_TYPE_SUGGESTION_REMPLACEMENT;
                    contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturation);
                }
                return false;
            }
            return true;
        }
    }
}
