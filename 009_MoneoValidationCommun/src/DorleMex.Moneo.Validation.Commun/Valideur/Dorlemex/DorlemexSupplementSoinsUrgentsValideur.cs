/*
 * Suggests the urgent-care supplement context element for anesthesia-role lines billed in
 * specialty code "03" outside regular hours. ValiderRegleParLignesFacture picks the element code
 * by service date, then asks SoinsUrgentsEstEligible whether the line qualifies and lacks that
 * element. If so, it flags the line with a supplement suggestion carrying the element. Lines
 * without a service date, or that do not qualify, pass.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Properties;
using System;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexSupplementSoinsUrgentsValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexSupplementSoinsUrgents";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // Without a service date, neither the element choice nor the eligibility check can
            // run, so the line passes.
            if (!ligneFacture.DateService.HasValue)
            {
                return true;
            }

            int nouveauFacturableCodeOperation;

            // Service dates on or after the fixed cutoff use the newer element code, and earlier
            // dates keep the original one. The same code is used both to detect an existing
            // element and in the suggestion.
            if (ligneFacture.DateService.Value >= new DateTime(2019, 12, 09))
            {
                nouveauFacturableCodeOperation = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SOINS_URGENT_PG_REGLE14;
            }
            else
            {
                nouveauFacturableCodeOperation = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SOINS_URGENT;
            }

            if (!SoinsUrgentsEstEligible(contexte, contexteValideur, nouveauFacturableCodeOperation))
            {
                return true;
            }

            // The suggested element carries only its code.
            Moneo.Commun.Model.Validation.ElementContexte ec = new Moneo.Commun.Model.Validation.ElementContexte
            {
                Code = nouveauFacturableCodeOperation
            };

            contexteValideur.Description = Resources.DorlemexSupplementSoinsUrgentsValideurDescription;
            // The confirmation text is set before the message because the message format embeds it
            // after the billing code.
            contexteValideur.TexteConfirmation = Resources.DorlemexSupplementSoinsUrgentsValideurTexteConfirmation;
            contexteValideur.Message = string.Format(Resources.DorlemexSupplementSoinsUrgentsValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation), contexteValideur.TexteConfirmation);
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureElementsContextes, ligneFacture);
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            contexteValideur.Suggestion.ElementsContexte.Add(ec);
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);

            return false;
        }

        protected bool SoinsUrgentsEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur, int elementContexteCode)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // A line that already carries the chosen element is not suggested it again.
            if (ligneFacture?.ElementsContextes?.Any(ec => ec.Code == elementContexteCode) == true)
            {
                return false;
            }

            // Règle 1
            if (!ligneFacture.IsRoleAnesthesie)
            {
                return false;
            }

            // Règle 2
            SpecialiteMedicale specialiteMedicale = contexte.Facture?.Professionnel?.SpecialiteMedicale;

            if (specialiteMedicale?.Code != "03")
            {
                return false;
            }

            // Règle 3
            if (!ligneFacture.DateService.HasValue)
            {
                return false;
            }

            // Règle 4
            bool estFerie = contexte.JoursFeries.Any(jf => jf.Date == ligneFacture.DateService);

            // Holidays, then weekends, qualify at any hour once the role, specialty and date rules
            // hold.
            if (estFerie)
            {
                return true;
            }

            bool estSamediDimanche = ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday;

            if (estSamediDimanche)
            {
                return true;
            }

            // Règle 5
            if (!DateTime.TryParse(ligneFacture.HeureDebutService, out DateTime heureDebut))
            {
                return false;
            }

            // On a regular weekday, a start before 07:00 qualifies for every professional.
            if (heureDebut.Hour < 7)
            {
                return true;
            }

            // For a mixed professional whose service date lies in a mixed period (bounds
            // inclusive, a null bound open), the evening threshold moves from 19:00 to 21:00.
            // Example: a 20:00 weekday start qualifies for a non-mixed professional but not for
            // one in a mixed period.
            bool estPeriodeMixte = contexte.ContexteRemunerationMixte.EstProfessionnelMixte;

            if (estPeriodeMixte)
            {
                estPeriodeMixte &= contexte.ContexteRemunerationMixte.PeriodesMixtes.Any(pm => (pm.DateDebut == null || DateTime.Compare(pm.DateDebut.Value, ligneFacture.DateService.Value) <= 0)
                    && (pm.DateFin == null || DateTime.Compare(pm.DateFin.Value, ligneFacture.DateService.Value) >= 0));
            }

            if (estPeriodeMixte)
            {
                return heureDebut.Hour >= 21;
            }

            return heureDebut.Hour >= 19;
        }
    }
}
