/*
 * Flags a billing line when a young child has more than eight matching billed lines within the
 * first 21 months of life. Eligibility is decided by billing code, and the invoice-level rule
 * always passes. For each line, the patient's birth date and the line's service date decide
 * whether the child counts as a newborn. The rule's billing codes are then searched over the
 * birth-to-21-months window, first in the current invoice and then in the history.
 */
using System;
using System.Linq;

using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;

using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexExamenPeriodiqueNouveauNeValideur : ValideurBase
    {
        /// <summary>
        /// Newborn means an age of at most 21 months at the service date, as computed by
        /// AgeUtils.CalculerAge; a child aged 21 months still qualifies, one aged 22 months does
        /// not.
        /// </summary>
        protected bool EstNouveauNe(DateTime dateNaissance, DateTime dateService)
        {
            Age ageNaissanceService = AgeUtils.CalculerAge(dateNaissance, dateService);
            return ageNaissanceService.EnMois <= 21;
        }

        protected override string ValidationType
        {
            get { return "dorlemexExamenPeriodiqueNouveauNe"; }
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

            var dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            // Each missing date below, a non-newborn age or an empty code list makes the line pass
            // rather than fail.
            if (!dateNaissance.HasValue)
            {
                return true;
            }

            var dateService = ligneFacture?.DateService;
            if (!dateService.HasValue)
            {
                return true;
            }

            if (!this.EstNouveauNe(dateNaissance.Value, dateService.Value))
            {
                return true;
            }

            // If validation or its rule were null these codes would be null and the method would
            // return, so validation is non-null past this check.
            var codesFacturationValides = validation?.Regle?.CodesFacturation;
            if (codesFacturationValides == null || !codesFacturationValides.Any())
            {
                return true;
            }

            DateTime dateDebut = dateNaissance.Value;
            DateTime dateFin = dateNaissance.Value.AddMonths(21);

            FiltreFacture filtreLigneFacture = new FiltreFacture();

            filtreLigneFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            filtreLigneFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturationValides);

            filtreLigneFacture.FiltreLigneFacture.DateServiceDebut = dateDebut;
            // Pushes the end to the last tick of that day, so the whole day 21 months after birth
            // is included rather than only its first instant.
            filtreLigneFacture.FiltreLigneFacture.DateServiceFin = dateFin.AddDays(1).AddTicks(-1);

            var lignesFactureTrouvees = this.LignesFactureTrouvees(filtreLigneFacture, contexte.Facture);

            // Set only after the current-invoice search, so that search is unaffected; the history
            // search then runs with the current invoice's IdClient excluded.
            filtreLigneFacture.IdClientExclus = contexte.Facture.IdClient;
            var historiqueFactureList = contexte.HistoriqueFacture.ToList();
            lignesFactureTrouvees.AddRange(this.LignesFactureTrouvees(filtreLigneFacture, historiqueFactureList));

            // La validation passe si elle n'a pas trouve plus de 8 lignes de facture
            if (lignesFactureTrouvees.Count() <= 8)
            {
                return true;
            }

            // Failure points at the current line's billing code; for example nine matching lines
            // in the window fail, while eight pass.
            contexteValideur.Description = Resources.DorlemexExamenPeriodiqueNouveauNeValideurDescription;
            contexteValideur.Message = Resources.DorlemexExamenPeriodiqueNouveauNeValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
    }
}
