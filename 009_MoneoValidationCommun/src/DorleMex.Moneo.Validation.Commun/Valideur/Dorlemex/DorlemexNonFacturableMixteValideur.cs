/*
 * Flags invoice lines billed by a professional under mixed remuneration whose billing code is not
 * billable in that setting. For each line, ValiderRegleParLignesFacture runs a chain of filters:
 * specialty, role, mixed period and hours, mixed situation, patient age, establishment masks,
 * billing code and context elements. Any filter that fails lets the line pass with true. Only a
 * line that clears every filter gets a description, message and property set on the shared
 * ContexteValideur and returns false. The role filter reads the virtual RoleAssistance flag, so a
 * subclass can retarget the check to role-4 lines.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;
using Validation_Regles = DorleMex.Moneo.Commun.Model.Validation.Regles;
using PeriodeAge = DorleMex.Moneo.Commun.Model.Validation.PeriodeAge;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexNonFacturableMixteValideur : ValideurBase
    {       
        /// <summary>
        /// False here means the check covers every role except 4; a subclass overriding it to true
        /// narrows the check to role 4 only.
        /// </summary>
        protected virtual bool RoleAssistance => false;

        protected override string ValidationType
        {
            get
            {
                return "dorlemexNonFacturableMixte";
            }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        /// <summary>
        /// Nothing is checked at invoice level; all the work happens per line.
        /// </summary>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // Each early return of true means the rule does not apply to this line. Any single
            // failing filter skips every later one.
            if (!SpecialiteMedicaleEstEligible(contexte, contexteValideur))
            {
                return true;
            }

            if (!RoleEstEligible(ligneFacture))
            {
                return true;
            }

            if (!MixteEstEligible(contexte, contexteValideur))
            {
                return true;
            }

            if (!SituationMixteEstEligible(contexte, contexteValideur))
            {
                return true;
            }


            if (!PeriodeAgeEstEligible(contexte, contexteValideur))
            {
                return true;
            }

            if (!MasqueEtablissementEstEligible(contexte, contexteValideur))
            {
                return true;
            }

            bool codeFacturationEstEligible = CodeFacturationEstEligible(contexte, contexteValideur);
            // Both results are computed before either is tested, so
            // ElementContexteRegleEstEligible runs even when the billing code already disqualifies
            // the line.
            bool elementContexteEstEligible = ElementContexteRegleEstEligible(contexteValideur, ligneFacture, ElementContexteComparaisonMode.ElementContexteRegleVsLigneFacture);
            
            if (!codeFacturationEstEligible)
            {
                return true;
            }

            if (!elementContexteEstEligible)
            {
                return true;
            }

            // Reaching here means every filter matched, so the line is flagged with its billing
            // code formatted into the message and the error tied to the line's billing code
            // property.
            contexteValideur.Description = Resources.DorlemexNonFacturableMixteValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexNonFacturableMixteValideurMessage, Moneo.Commun.Model.CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }

        /// <summary>
        /// Checks the rule's optional mixed-situation constraints against the professional's
        /// mixed-remuneration context; when the rule has no situation, every line qualifies.
        /// </summary>
        private bool SituationMixteEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            bool periodeAgeEstEligible = PeriodeAgeEstEligible(contexte, contexteValideur);

            bool clientelePediatriqueSeulement = false; 
            bool estClientelePediatrique = contexte.ContexteRemunerationMixte.ClientelePediatrique;
            SituationMixte situationMixte = validation?.Regle?.SituationMixte;

            if (situationMixte != null)
            {               
                clientelePediatriqueSeulement = situationMixte.ClientelePediatriqueSeulement;
            }

            if (situationMixte == null)
            {
                return true;
            }

            // A hematology group on the rule must equal the professional's group exactly; an empty
            // group on the rule means no constraint.
            if (!string.IsNullOrEmpty(situationMixte.GroupeHematologie))
            {
                if (situationMixte.GroupeHematologie != contexte.ContexteRemunerationMixte?.ProfessionnelGroupeHematologie)
                {
                    return false;
                }
            }

            // The professional's mixed-practice condition code must appear in the rule's list, and
            // a professional without a code qualifies only when that list is empty. Example: code
            // "A" against a list holding only "B" fails, and no code against an empty list passes.
            if (!string.IsNullOrEmpty(contexte.ContexteRemunerationMixte.CodeConditionMixte))
            {
                if (!situationMixte.ConditionsPratiqueMixte.Any(cpm => cpm.Code == contexte.ContexteRemunerationMixte.CodeConditionMixte))
                {
                    return false;
                }
            } 
            else
            {
                if (situationMixte.ConditionsPratiqueMixte.Any())
                {
                    return false;
                }
            }

            // When the rule is marked pediatric-only and the professional's clientele is
            // pediatric, the situation does not match.
            if (clientelePediatriqueSeulement && estClientelePediatrique)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether the line's billing code falls under this rule; a line with no billing
        /// code never does.
        /// </summary>
        private bool CodeFacturationEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            CodeFacturation codeFacturation = ligneFacture?.CodeFacturation;

            if (codeFacturation == null)
            {
                return false;
            }

            SpecialiteMedicale specialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale;

            // Règle 01 — Double entente 2 et code facturation dans groupe "specFacturableRemunerationMixte"
            // Règle 02 — Entente 1 et code facturation du groupe "omniFacturableRemunerationMixte"
            if (specialiteMedicale?.NumeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
            {
                // Codes in the group for the professional's agreement are billable under mixed
                // remuneration, so they are taken out of scope before the rule's own code lists
                // are consulted. If the group is missing, this step is skipped.
                var groupeFactuable = contexte.GroupesCodeFacturation.Where(gcf => gcf.Nom == "specFacturableRemunerationMixte")?.FirstOrDefault();
                if (groupeFactuable != null)
                {
                    if (groupeFactuable.AnyCodeFacturation(ligneFacture?.CodeFacturation))
                    {
                        return false;
                    }
                }
            }
            else if (specialiteMedicale?.NumeroEntente == SpecialiteMedicale.CONST_NUMERO_ENTENTE_OMNIPRATICIEN)
            {
                var groupeFactuable = contexte.GroupesCodeFacturation.Where(gcf => gcf.Nom == "omniFacturableRemunerationMixte")?.FirstOrDefault();
                if (groupeFactuable != null)
                {
                    if (groupeFactuable.AnyCodeFacturation(ligneFacture?.CodeFacturation))
                    {
                        return false;
                    }
                }
            }

            // Règle d'exclusion codes facturations
            List<CodeFacturationValidation> codesFacturationRegleEnCours = CodesFacturationRegleEligibles(contexteValideur, codeFacturation);
            // A code the rule marks as excluded is out of scope whatever the inclusion or
            // exclusion mode below.
            if (codesFacturationRegleEnCours.Any(cf => cf.IsExclus == true))
            {
                return false;
            }

            // isExclusion becomes true when the code matches the rule's codes, ranges or groups;
            // despite its name, it only records a match.
            bool isExclusion = codesFacturationRegleEnCours.Any();
            isExclusion |= AnyPlagesCodeFacturation(contexteValideur, codeFacturation);
            isExclusion |= AnyGroupesCodeFacturation(contexte, contexteValideur, codeFacturation);

            // The match is read against the rule's mode. With IsCodeFacturationExclus false, a
            // matched code is in scope; with it true, an unmatched code is in scope. Example: a
            // code found in a rule range returns true when the flag is false and false when the
            // flag is true.
            if (isExclusion && !validation.IsCodeFacturationExclus)
            {
                return true;
            }
            else if (!isExclusion && validation.IsCodeFacturationExclus)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects lines by role through RoleAssistance: when it is false, role-4 lines are
        /// skipped; when it is true, only role-4 lines are kept.
        /// </summary>
        private bool RoleEstEligible(FactureLigne ligneFacture)
        {
            if (RoleAssistance)
            {
                return ligneFacture.Role == 4;
            }

            return ligneFacture.Role != 4;
        }

        /// <summary>
        /// With no specialty list on the rule, every professional qualifies. Otherwise the
        /// professional's specialty must be in the list, compared with Equals. A missing specialty,
        /// or one not in the list, falls through to isNonFacturable, which stays false.
        /// </summary>
        private bool SpecialiteMedicaleEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            List<SpecialiteMedicale> specialitesMedicale = validation?.Regle?.SpecialitesMedicale;

            if (specialitesMedicale == null)
            {
                return true;
            }

            bool isNonFacturable = false;
            SpecialiteMedicale specialiteMedicale = contexte.Facture?.Professionnel?.SpecialiteMedicale;

            if (specialiteMedicale != null && specialitesMedicale.Any(sm => sm.Equals(specialiteMedicale)))
            {
                return true;
            }

            return isNonFacturable;
        }

        /// <summary>
        /// The rule's establishment masks are handed to a FiltreFacture, and its Filtrer result on
        /// the invoice decides this filter.
        /// </summary>
        private bool MasqueEtablissementEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            // Filtrage des masques d'établissement
            FiltreFacture filtreFacture = new FiltreFacture
            {
                MasquesEtablissement = validation?.Regle?.Masques?.ToList(),
            };

            return filtreFacture.Filtrer(contexte.Facture);
        }

        /// <summary>
        /// Requires a mixed professional and a service date inside one of the mixed periods. For
        /// specialties other than code "49", the start time must also fall inside the allowed
        /// window.
        /// </summary>
        protected bool MixteEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            if (!contexte.ContexteRemunerationMixte.EstProfessionnelMixte)
            {
                return false;
            }            

            if (!ligneFacture.DateService.HasValue)
            {
                return false;
            }

            bool estFerie = contexte.JoursFeries.Any(jf => jf.Date == ligneFacture.DateService);
            bool estDimSamedi = ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Saturday || ligneFacture.DateService.Value.DayOfWeek == DayOfWeek.Sunday;          

            // Period bounds are inclusive and a null bound is open, so a period with no end date
            // covers every later service date.
            if (!contexte.ContexteRemunerationMixte.PeriodesMixtes.Any(pm => (pm.DateDebut == null || DateTime.Compare(pm.DateDebut.Value, ligneFacture.DateService.Value) <= 0) 
                && (pm.DateFin == null || DateTime.Compare(pm.DateFin.Value, ligneFacture.DateService.Value) >= 0)))
            {
                return false;
            }

            SpecialiteMedicale specialiteMedicale = contexte.Facture?.Professionnel?.SpecialiteMedicale;
            // The specialty with code "49" skips every day and hour check below. A missing
            // specialty does not skip them, because its null code differs from "49".
            if (specialiteMedicale?.Code != "49")
             {
                // HeureDebutService is parsed with DateTime.TryParse and only its hour is read; a
                // missing or unparseable start time fails the filter.
                if (DateTime.TryParse(ligneFacture.HeureDebutService, out DateTime heureDebut))
                {
                    // Conditional practice only rejects starts before 08:00, on any day, weekends
                    // and holidays included.
                    if (contexte.ContexteRemunerationMixte.EstPratiqueConditionnel)
                    {
                        if (heureDebut.Hour < 08)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Otherwise the line must fall on a weekday that is not a holiday, with a
                        // start hour from 7 to 16. Example: 16:45 passes (hour 16), while 17:00
                        // and 06:59 both fail.
                        if (estFerie || estDimSamedi)
                        {
                            return false;
                        }

                        if (heureDebut.Hour < 07)
                        {
                            return false;
                        }

                        if (heureDebut.Hour >= 17)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// With no age periods on the rule, every line qualifies. Otherwise both the patient's
        /// birth date and the line's service date are required, and the age on the service date
        /// must satisfy at least one period.
        /// </summary>
        protected virtual bool PeriodeAgeEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            List<PeriodeAge> periodesAge = validation.Regle?.PeriodesAge;

            if (periodesAge == null || !periodesAge.Any())
            {
                return true;
            }

            DateTime? dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            if (!dateNaissance.HasValue)
            {
                return false;
            }

            DateTime? dateService = ligneFacture?.DateService;
            if (!dateService.HasValue)
            {
                return false;
            }

            Age age = AgeUtils.CalculerAge(dateNaissance.Value, dateService.Value);

            foreach (PeriodeAge periodeAge in periodesAge)
            {
                if (periodeAge.AgeEstEligible(age))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
