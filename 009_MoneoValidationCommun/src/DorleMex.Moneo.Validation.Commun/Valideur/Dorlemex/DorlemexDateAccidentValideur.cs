/*
 * Flags an invoice line when another line with one of the rule's billing codes shares the
 * invoice's DateEvenementCsst, searching the current invoice first and the invoice history second.
 * The invoice-level check always passes, so every decision is made per line.
 * ValiderRegleParLignesFacture asks ValiderRegleParLignesFactureParDateAccident for a yes/no
 * answer. Only on a negative answer does it fill the validator context with a description, a
 * message and the offending property. Eligibility comes from
 * ValidationEstEligibleParCodeFacturation.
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

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexDateAccidentValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get => "dorlemexDateAccident";
        }

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) =>
                ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        /// <summary>
        /// Always true: this rule has nothing to check at invoice level.
        /// </summary>
        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) => true;

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            // The current line and rule come from the validator context; the helper below takes
            // them as explicit arguments.
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;

            if (ValiderRegleParLignesFactureParDateAccident(contexte, ligneFacture, validation))
            {
                return true;
            }

            // Reached only when a matching line was found. The message carries the current line's
            // billing code, and the property points at that code so the error attaches to the
            // line.
            contexteValideur.Description = Properties.Resources.DorlemexDateAccidentValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexDateAccidentValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }

        /// <summary>
        /// Returns true when the line passes. Missing inputs make the rule pass rather than fail: a
        /// null context, no event date, no validation or no configured codes all return true before
        /// any search.
        /// </summary>
        protected bool ValiderRegleParLignesFactureParDateAccident(
            ContexteValidation contexte,
            FactureLigne ligneFacture,
            DorleMex.Moneo.Commun.Model.Validation.Validation validation)
        {
            var dateEvenementCsst = contexte?.Facture?.DateEvenementCsst;

            if (!dateEvenementCsst.HasValue)
            {
                return true;
            }

            // A null validation also yields null here and returns true, so validation is non-null
            // from this point on.
            var codesFacturation = validation?.CodesFacturation?.ToList();
            if (codesFacturation == null || !codesFacturation.Any())
            {
                return true;
            }

            var filtreFacture = new FiltreFacture();

            // Scopes the search to the history level configured on the rule, relative to the
            // current invoice.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            filtreFacture.DateEvenementCsst = dateEvenementCsst;

            // Excluding the current line's IdClient at line level keeps the line under test from
            // matching itself.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);

            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation);

            // The current invoice is searched first, and any match fails at once without reading
            // the history.
            var nombreLigneFactureEnCours = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            if (nombreLigneFactureEnCours >= 1)
            {
                return false;
            }

            // Before the history search, the invoice-level exclusion is set to the current
            // invoice's IdClient. The line-level exclusion, event date and codes set above stay in
            // the filter.
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;

            var historiqueFacture = contexte.HistoriqueFacture.ToList();
            
            // The total is only compared to one, so a single match in either source is enough to
            // fail.
            nombreLigneFactureEnCours += 
                NombreLignesFactureTrouvees(filtreFacture, historiqueFacture);

            if (nombreLigneFactureEnCours >= 1)
            {
                return false;
            }

            return true;
        }
    }
}
