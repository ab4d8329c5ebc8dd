/*
 * Checks the dates of an invoice and of each of its lines. A date may not fall after today, and
 * related dates must come in order: birth, event and entry on or before service, service on or
 * before exit, start on or before end, and exam, call and request on or before service.
 * ValideurBase drives the class through a type key, an eligibility test and two rule methods, one
 * per invoice and one per line. Each method runs its checks in a fixed order and stops at the
 * first failure that the scope does not exclude. That failure's texts and property key go on
 * contexteValideur and the method returns false. A check whose dates are null is skipped.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using System;
using System.Linq;
using Textes = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// The class has no fields, so each result depends only on the two context objects passed to
    /// each call.
    /// </summary>
    public class DorlemexComparaisonDatesValideur : ValideurBase
    {
        // ================================================================================
        // Validation Type
        // ================================================================================
        protected override string ValidationType { get { return "dorlemexComparaisonDates"; } }

        // ================================================================================
        // Validation eligibilite au niveau factures
        // ================================================================================
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur) =>
            ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);

        // ================================================================================
        // Validation par facture
        // ================================================================================
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The null-conditional chains give null when contexte, Facture or Patient is absent,
            // and every check below then skips the missing date instead of throwing.
            DateTime? patientDateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            DateTime? factureDateEvenementCsst = contexte?.Facture?.DateEvenementCsst;
            DateTime? factureDateEntree = contexte?.Facture?.DateEntree;
            DateTime? factureDateSortie = contexte?.Facture?.DateSortie;

            // Compare against DateTime.Today, which is today's midnight. A birth date of tomorrow
            // fails and one of today passes. A value holding a time later today also compares
            // greater than midnight and fails.
            if (patientDateNaissance != null && DateTime.Compare((DateTime)patientDateNaissance, DateTime.Today) > 0)
            {
                // One property key names the failing field. It is used both to look up exclusions
                // and to report the error.
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientDateNaissance);
                // An exclusion must match both the property key and the number of the validation
                // now running. A match skips only this check, and evaluation falls through to the
                // next one.
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    // Description, Message and Propriete are written on the shared
                    // contexteValideur for the caller to read once false comes back. Returning at
                    // once keeps only the first reported failure.
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurNaissanceJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurNaissanceJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Same rule, applied to the event date: it may not be after today.
            if (factureDateEvenementCsst != null && DateTime.Compare((DateTime)factureDateEvenementCsst, DateTime.Today) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateEvenementCsst);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurAccidentJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurAccidentJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Same rule, applied to the entry date.
            if (factureDateEntree != null && DateTime.Compare((DateTime)factureDateEntree, DateTime.Today) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateEntree);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurEntreeJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurEntreeJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Same rule, applied to the exit date.
            if (factureDateSortie != null && DateTime.Compare((DateTime)factureDateSortie, DateTime.Today) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateSortie);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurSortieJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurSortieJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The order check fails only when entry is strictly later than exit, so equal dates
            // pass. It runs after the future-date checks, so an exit date in the future is
            // reported before an inverted pair.
            if (factureDateEntree != null && factureDateSortie != null && DateTime.Compare((DateTime)factureDateEntree, (DateTime)factureDateSortie) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateSortieDateEntree);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurEntreeSortieDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurEntreeSortieMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Reached when every check passed or its failure was excluded.
            return true;
        }

        // ================================================================================
        // Validation par ligne facture
        // ================================================================================
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The caller sets the line under validation on contexteValideur before each call to
            // this method.
            FactureLigne ligne = contexteValideur?.LigneFactureEnCours;

            // Invoice dates are read again here because this method runs separately for each line
            // and shares no state with ValiderRegleParFacture.
            DateTime? patientDateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            DateTime? factureDateEvenementCsst = contexte?.Facture?.DateEvenementCsst;
            // Most line fields come as a date-only value and a date-with-time value. The checks
            // below use the time pair when both sides have one and fall back to the dates
            // otherwise.
            DateTime? ligneDateService = ligne?.DateService;
            DateTime? ligneDateHeureDebutService = ligne?.DateHeureDebutService;
            DateTime? factureDateEntree = contexte?.Facture?.DateEntree;
            DateTime? ligneDateFinService = ligne?.DateFinService;
            DateTime? ligneDateHeureFinService = ligne?.DateHeureFinService;
            DateTime? factureDateSortie = contexte?.Facture?.DateSortie;
            DateTime? ligneDateRealisationExamen = ligne?.DateRealisationExamen;
            DateTime? ligneDateHeureRealisationExamen = ligne?.DateHeureRealisationExamen;
            DateTime? ligneDateReceptionAppel = ligne?.DateReceptionAppel;
            DateTime? ligneDateHeureReceptionAppel = ligne?.DateHeureReceptionAppel;
            // The main referring professional is read here. Any other professionals are checked in
            // the loop at the end.
            DateTime? ligneReferenceProfessionnelDateDemande = ligne?.ReferenceProfessionnel?.DateDemande;
            DateTime? ligneReferenceProfessionnelDateHeureDemande = ligne?.ReferenceProfessionnel?.DateHeureDemande;

            // Service date after today fails, using the same midnight rule as the invoice checks.
            if (ligneDateService != null && DateTime.Compare((DateTime)ligneDateService, DateTime.Today) > 0)
            {
                // Passing the line makes the property key specific to this line, so an exclusion
                // can target one line without affecting the others.
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Fails only when birth is strictly after service, so a service on the birth date
            // passes.
            if (patientDateNaissance != null && ligneDateService != null && DateTime.Compare((DateTime)patientDateNaissance, (DateTime)ligneDateService) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceDateNaissance, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurNaissanceServiceDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurNaissanceServiceMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The event date must not be after service. A service on the event day passes.
            if (factureDateEvenementCsst != null && ligneDateService != null && DateTime.Compare((DateTime)factureDateEvenementCsst, (DateTime)ligneDateService) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceDateEvenementCsst, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceAccidentDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceAccidentMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The entry date must not be after service. A service on the entry day passes.
            if (factureDateEntree != null && ligneDateService != null && DateTime.Compare((DateTime)factureDateEntree, (DateTime)ligneDateService) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceDateEntree, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceEntreeDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceEntreeMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The operands are in the opposite order from the checks above: a service strictly
            // after the exit date fails, and a service on the exit day passes.
            if (factureDateSortie != null && ligneDateService != null && DateTime.Compare((DateTime)ligneDateService, (DateTime)factureDateSortie) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateServiceDateSortie, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurSortieServiceDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurSortieServiceMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Il faut que la combinaison date/heure de fin ne dépasse pas la date de service.
            // Si une date et heure de fin sont spécifiées, faire une comparaison avec les deux, sinon ne comparer que les dates.
            bool validationResult = true;
            // The time pair is used only when both start and end hold a time. If neither pair is
            // complete, validationResult stays true and the check passes. Example: start 10:00 and
            // end 09:00 on the same day fail through the time pair, while two equal dates with no
            // times pass.
            if (ligneDateHeureFinService != null && ligneDateHeureDebutService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateHeureDebutService, (DateTime)ligneDateHeureFinService) <= 0);
            }
            else if (ligneDateFinService != null && ligneDateService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateService, (DateTime)ligneDateFinService) <= 0);
            }

            // Both branches above report under a single property key, so one exclusion covers the
            // time and date forms alike.
            if (!validationResult)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateFinServiceDateService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurFinServiceServiceDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurFinServiceServiceMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The end date may not be after today. This is checked after the start/end order, so
            // an inverted pair is reported first.
            if (ligneDateFinService != null && DateTime.Compare((DateTime)ligneDateFinService, DateTime.Today) > 0)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateFinService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurFinServiceJourDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurFinServiceJourMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // The reset matters because a previous failure that was excluded leaves
            // validationResult false. Without the reset, this check would report that stale result
            // even when its own dates pass.
            validationResult = true;
            // The exam must be done at or before the service start, not its end. An exam at 11:00
            // for a service starting at 10:00 fails.
            if (ligneDateHeureRealisationExamen != null && ligneDateHeureDebutService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateHeureRealisationExamen, (DateTime)ligneDateHeureDebutService) <= 0);
            }
            else if (ligneDateRealisationExamen != null && ligneDateService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateRealisationExamen, (DateTime)ligneDateService) <= 0);
            }

            if (!validationResult)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateRealisationExamenDateService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceRealisationExamenDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceRealisationExamenMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Reset again so an excluded failure from the exam check does not carry over.
            validationResult = true;
            // The call must be received at or before the service start. The same preference for
            // the time pair applies.
            if (ligneDateHeureReceptionAppel != null && ligneDateHeureDebutService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateHeureReceptionAppel, (DateTime)ligneDateHeureDebutService) <= 0);
            }
            else if (ligneDateReceptionAppel != null && ligneDateService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneDateReceptionAppel, (DateTime)ligneDateService) <= 0);
            }

            if (!validationResult)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureDateReceptionAppelDateService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceReceptionAppelDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceReceptionAppelMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Reset, then the main referring professional's request date must not come after the
            // service start.
            validationResult = true;
            if (ligneReferenceProfessionnelDateHeureDemande != null && ligneDateHeureDebutService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneReferenceProfessionnelDateHeureDemande, (DateTime)ligneDateHeureDebutService) <= 0);
            }
            else if (ligneReferenceProfessionnelDateDemande != null && ligneDateService != null)
            {
                validationResult = (DateTime.Compare((DateTime)ligneReferenceProfessionnelDateDemande, (DateTime)ligneDateService) <= 0);
            }

            if (!validationResult)
            {
                string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureReferenceProfessionnelDateDemandeDateService, ligne);
                if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                {
                    contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceDemandeDescription;
                    contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceDemandeMessage;
                    contexteValideur.Propriete = propriete;
                    return false;
                }
            }

            // Every additional professional gets the same request-before-service test as the main
            // one. The first failing one that is not excluded ends the method.
            foreach (ProfessionnelReference profRef in ligne.AutresProfessionnels)
            {
                // The variables declared for the main reference are overwritten here. This is
                // harmless because its check has already run.
                ligneReferenceProfessionnelDateDemande = profRef.DateDemande;
                ligneReferenceProfessionnelDateHeureDemande = profRef.DateHeureDemande;

                // Reset on each pass so an excluded failure for one professional does not mark the
                // next.
                validationResult = true;
                if (ligneReferenceProfessionnelDateHeureDemande != null && ligneDateHeureDebutService != null)
                {
                    validationResult = (DateTime.Compare((DateTime)ligneReferenceProfessionnelDateHeureDemande, (DateTime)ligneDateHeureDebutService) <= 0);
                }
                else if (ligneReferenceProfessionnelDateDemande != null && ligneDateService != null)
                {
                    validationResult = (DateTime.Compare((DateTime)ligneReferenceProfessionnelDateDemande, (DateTime)ligneDateService) <= 0);
                }

                if (!validationResult)
                {
                    // The key includes both the line and this professional, so an exclusion can
                    // target a single entry. The texts are the same as for the main reference.
                    string propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureAutreProfessionnelDateDemandeDateService, ligne, profRef);
                    if (!contexte.Portee.ValidationsExclues.Any(ve => ve.Propriete == propriete && ve.Numero == contexteValideur.ValidationEnCours.Numero))
                    {
                        contexteValideur.Description = Textes.DorlemexComparaisonDatesValideurServiceDemandeDescription;
                        contexteValideur.Message = Textes.DorlemexComparaisonDatesValideurServiceDemandeMessage;
                        contexteValideur.Propriete = propriete;
                        return false;
                    }
                }
            }

            // Reached when every check on the line, including all additional professionals, passed
            // or was excluded.
            return true;
        }
    }
}
