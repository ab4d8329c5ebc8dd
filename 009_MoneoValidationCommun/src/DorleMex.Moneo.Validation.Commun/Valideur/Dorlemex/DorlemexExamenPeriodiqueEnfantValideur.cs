/*
 * Allows a billing code at most once per calendar year of the service date for a patient whose age
 * on that date is 22 to 63 months. ValiderRegleParLignesFacture passes the line when the birth
 * date, service date or configured codes are missing, or when the age is outside that range.
 * Otherwise it gathers matching lines from the current invoice and from the history, and fails
 * when more than one is found. The invoice-level check always passes, and eligibility comes from
 * ValidationEstEligibleParCodeFacturation.
 */
using AutoMapper;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;
using CodeFacturationValidation = DorleMex.Moneo.Commun.Model.CodeFacturationValidation;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexExamenPeriodiqueEnfantValideur : ValideurBase
    {
        /// <summary>
        /// Both bounds are inclusive on the month count from AgeUtils.CalculerAge: 22 and 63 months
        /// are inside, while 21 and 64 are outside.
        /// </summary>
        protected bool EstAgeEntre22et63mois(DateTime dateNaissance, DateTime dateService)
        {
            var age = AgeUtils.CalculerAge(dateNaissance, dateService);
            return (age.EnMois >= 22) && (age.EnMois <= 63);
        }

        protected override string ValidationType
        {
            get => "dorlemexExamenPeriodiqueEnfant";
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
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // A null context or missing birth date passes. Once this check succeeds, contexte and
            // its Facture are known to be non-null.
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

            // Ages outside the range are not this rule's concern, so the line passes.
            if (!EstAgeEntre22et63mois(dateNaissance.Value, dateService.Value))
            {
                return true;
            }

            // A null validation yields null codes and passes, so validation is non-null below.
            var codesFacturation = validation?.Regle?.CodesFacturation;

            if ((codesFacturation == null) || !codesFacturation.Any())
            {
                return true;
            }

            // The search window is the calendar year of the service date.
            var debutAnnee = new DateTime(dateService.Value.Year, 1, 1);
            var finAnnee = new DateTime(dateService.Value.Year, 12, 31);

            var filtreFacture = new FiltreFacture();

            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation);
            filtreFacture.FiltreLigneFacture.DateServiceDebut = debutAnnee;
            // The end is moved to the last tick of 31 December, so a service with a time of day on
            // that date still falls inside the window.
            filtreFacture.FiltreLigneFacture.DateServiceFin = finAnnee.AddDays(1).AddTicks(-1);

            // No line-level IdClient exclusion is set here, so nothing keeps the line under test
            // out of the results; hence one match is tolerated below.
            var lignesFactureTrouvees = LignesFactureTrouvees(filtreFacture, contexte.Facture);

            // The history search excludes the current invoice's IdClient at invoice level; the
            // codes and year window stay in the filter.
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            var historiqueFacture = contexte.HistoriqueFacture.ToList();
            lignesFactureTrouvees.AddRange(LignesFactureTrouvees(filtreFacture, historiqueFacture));

            // One match in the year passes. Two matches in the same year, counted across invoice
            // and history together, fail.
            if (lignesFactureTrouvees.Count() <= 1)
            {
                return true;
            }

            // Unlike the message in the other rules, this one is not formatted with the billing
            // code.
            contexteValideur.Description = Properties.Resources.DorlemexExamenPeriodiqueEnfantValideurDescription;
            contexteValideur.Message = Properties.Resources.DorlemexExamenPeriodiqueEnfantValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.LigneFactureCodeFacturationCode,
                ligneFacture);

            return false;
        }
    }
}
