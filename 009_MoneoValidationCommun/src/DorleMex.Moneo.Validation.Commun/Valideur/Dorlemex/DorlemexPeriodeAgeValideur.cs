/*
 * Checks that each line's billing code matches the code the rule assigns to the patient's age at
 * the service date. Eligibility is decided by billing code through the base class, and the
 * invoice-level check always passes. For an eligible line, the rule's PeriodesAgeParCode are
 * scanned in order. The first entry whose effective dates cover the service date and whose age
 * range admits the patient's age is kept. The line fails when that entry's code differs from the
 * line's code, and the entry's code is offered as a replacement.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPeriodeAgeValideur : ValideurBase
    {
        #region Propriétés
        protected override String ValidationType => "dorlemexPeriodeAge";
        #endregion

        #region Méthodes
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
            // Without a patient birth date, a line service date, or age periods on the rule,
            // nothing can be computed and the line passes.
            var dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            if (!dateNaissance.HasValue)
            {
                return true;
            }

            var dateService = ligneFacture?.DateService;

            if (!dateService.HasValue)
            {
                return true;
            }

            var periodeAgeParCodeItems = validation.Regle?.PeriodesAgeParCode;

            if (periodeAgeParCodeItems == null)
            {
                return true;
            }



            // FirstOrDefault means list order decides the outcome when periods overlap. When no
            // period applies, the line passes.
            var periodeAgeParCode = periodeAgeParCodeItems.FirstOrDefault(papc => PeriodeAgeParCodeEstEligible(papc, dateService.Value, dateNaissance.Value));

            if (periodeAgeParCode == null)
            {
                return true;
            }

            var codeFacturationLigneFacture = ligneFacture?.CodeFacturation?.Code;
            var codeFacturationRegle = periodeAgeParCode?.CodeFacturation;
            // Compares the codes by value. Example: if the first matching period carries code 100,
            // a line with 200 fails and 100 is suggested, while a line with 100 passes.
            if (codeFacturationRegle?.Code == codeFacturationLigneFacture)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexPeriodeAgeValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexPeriodeAgeValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // A suggestion is created only when the chosen period has a CodeFacturation. Otherwise
            // the failure is reported without one.
            if(codeFacturationRegle != null)
            {
                contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.Add(codeFacturationRegle);
            }

            return false;
        }

        /// <summary>
        /// A period without DateEffective never applies. The age is computed with
        /// AgeUtils.CalculerAge at the given reference date, which the caller sets to the service
        /// date, not at the current date. The method is virtual, so a derived validator can change
        /// how periods are selected.
        /// </summary>
        protected virtual bool PeriodeAgeParCodeEstEligible(PeriodeAgeParCode periodeAgeParCode, DateTime dateReference, DateTime dateNaissance)
        {
            if (periodeAgeParCode.DateEffective == null)
            {
                return false;
            }

            if (!periodeAgeParCode.DateEffective.IsDateEligible(dateReference))
            {
                return false;
            }

            var age = AgeUtils.CalculerAge(dateNaissance, dateReference);

            return periodeAgeParCode.AgeEstEligible(age);
        }
        #endregion
    }
}
