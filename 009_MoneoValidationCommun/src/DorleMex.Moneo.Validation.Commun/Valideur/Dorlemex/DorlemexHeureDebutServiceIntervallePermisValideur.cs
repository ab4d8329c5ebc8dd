/*
 * Checks a billing line's service start time against the time window held by the current rule,
 * once the rule's mixed-billing flags and allowed-day condition say the line is concerned. The
 * per-line hook is a chain of early exits that each pass the line: no start time, no Mixte block,
 * a mixed or non-mixed mismatch, an ineligible day, no HeureEffective, or an hour the window
 * accepts. Only a line that clears all of them gets a description, one of two messages and the
 * start-time property, and returns false. The invoice-level hook always passes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using System;
using SCommun = DorleMex.Moneo.Commun.Model;
using SCommunUtils = DorleMex.Moneo.Commun.Model.Utils;
using SValid = DorleMex.Moneo.Commun.Model.Validation;
using SValideurFiltre = DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexHeureDebutServiceIntervallePermisValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexHeureDebutServiceIntervallePermis";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;
            SValid.Validation validationEnCours = contexteValideur.ValidationEnCours;

            string heureServiceEffectif = ligneFactureEnCours?.HeureDebutService;
            if (String.IsNullOrEmpty(heureServiceEffectif))
                return true;

            SValid.Mixte facturationMixte = validationEnCours?.Regle?.Mixte;
            if (facturationMixte is null)
                return true;

            bool facturationMixteEligible = FacturationMixteEstEligible(contexte, contexteValideur);
            bool facturationMixteAutorise = facturationMixte.ApplicableMixte.HasValue && facturationMixte.ApplicableMixte.Value;
            bool facturationMixteNonAutorise = facturationMixte.ApplicableNonMixte.HasValue && facturationMixte.ApplicableNonMixte.Value;

            // The rule applies only when the invoice's mixed status matches a flag set to true,
            // and an unset flag counts as false. For example, a mixed-eligible invoice with
            // ApplicableMixte null passes here. A non-mixed invoice with ApplicableNonMixte true
            // goes on to the day and hour checks.
            if (facturationMixteEligible && !facturationMixteAutorise)
                return true;
            else if (!facturationMixteEligible && !facturationMixteNonAutorise)
                return true;

            // The day is checked before the hour, so a line on a day the rule does not cover
            // passes whatever its time.
            if (!JourneePermiseEstEligible(contexte, contexteValideur))
                return true;

            SValid.HeureEffective heureEffective = validationEnCours?.Regle?.HeureEffective;
            // A rule without an HeureEffective block cannot reject any hour, so the line passes.
            if (heureEffective is null || heureEffective.IsHeureEligible(heureServiceEffectif))
                return true;

            contexteValideur.Description = Properties.Resources.DorlemexHeureDebutServiceIntervallePermisDescription;
            // IsExclus picks the wording for a window the hour must stay out of, versus one it
            // must fall within. Both messages are formatted with HeureDebut and HeureFin.
            if (heureEffective.IsExclus)
            {
                contexteValideur.Message = String.Format(Properties.Resources.DorlemexHeureDebutServiceIntervallePermisExclusMessage, heureEffective.HeureDebut, heureEffective.HeureFin);
            }
            else
            {
                contexteValideur.Message = String.Format(Properties.Resources.DorlemexHeureDebutServiceIntervallePermisMessage, heureEffective.HeureDebut, heureEffective.HeureFin);
            }
            contexteValideur.Propriete = Model.ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureHeureDebutService, ligneFactureEnCours);

            return false;
        }
    }
}
