/*
 * Checks, for each invoice line, that the patient's age on the line's service date fits the age
 * periods of the current validation's rule. The invoice-level hook always passes, so all the work
 * happens in ValiderRegleParLignesFacture. That method runs for lines accepted by the inherited
 * code-based eligibility test. A failure is reported by filling the description, message and
 * property of the shared ContexteValideur and returning false.
 */
using System;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqAgePatientValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqAgePatient"; }
        }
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

            // If the birth date, the service date or the rule's period list is missing, the line
            // passes rather than fails.
            DateTime? dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            if (!dateNaissance.HasValue) return true;

            var dateService = ligneFacture?.DateService;
            if (!dateService.HasValue) return true;

            var periodesAge = validation.Regle?.PeriodesAge;
            if (periodesAge == null) return true;

            // Picks the first period the patient does not satisfy, so a single rejecting period is
            // enough to fail the line. The message cites that period through its ToString.
            var periodeAge = periodesAge.FirstOrDefault( pa => ! PeriodeAgeEstEligible(pa, dateService.Value, dateNaissance.Value));
            if (periodeAge == null) return true;

            contexteValideur.Description = CommonResources.RamqAgePatientValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqAgePatientValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation), periodeAge.ToString());
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
    }
}
