/*
 * Rejects an invoice line when another line with one of the rule's billing codes is found in the
 * current invoice or, failing that, in the invoice history. The check only runs when the patient's
 * inscription carries a DatePriseEffetPriseCharge. The invoice-level check always passes.
 * ValiderRegleParLignesFacture delegates the yes/no decision to
 * ValiderRegleParLignesFactureParDateInscription and fills the validator context only when the
 * line fails. Eligibility comes from ValidationEstEligibleParCodeFacturation.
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
    public class DorlemexDateInscriptionValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get => "dorlemexDateInscription";
        }

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) =>
                ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        /// <summary>
        /// Always true: all checking happens line by line.
        /// </summary>
        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur) => true;

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            var validation = contexteValideur.ValidationEnCours;

            if (ValiderRegleParLignesFactureParDateInscription(contexte, ligneFacture, validation))
            {
                return true;
            }

            // Set only on failure; the message is formatted with the current line's billing code,
            // and the property targets that code.
            contexteValideur.Description = Properties.Resources.DorlemexDateInscriptionValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexDateInscriptionValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }

        /// <summary>
        /// Returns true when the line passes. The start date only decides whether the search runs;
        /// it is not copied into the filter, so matches are not limited by date.
        /// </summary>
        protected bool ValiderRegleParLignesFactureParDateInscription(
            ContexteValidation contexte,
            FactureLigne ligneFacture,
            DorleMex.Moneo.Commun.Model.Validation.Validation validation)
        {
            var dateInscriptionDebut = contexte?.Facture?.Patient?.Inscription?.DatePriseEffetPriseCharge;

            if (!dateInscriptionDebut.HasValue)
            {
                return true;
            }

            // Codes are read from validation.Regle. A null validation yields null and passes, so
            // validation is non-null below.
            var codesFacturation = validation?.Regle.CodesFacturation?.ToList();
            if (codesFacturation == null || codesFacturation.Count == 0)
            {
                return true;
            }

            var filtreFacture = new FiltreFacture();

            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            // The line-level IdClient exclusion keeps the line under test out of its own search.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation);

            // A match in the current invoice fails immediately, without loading the history.
            var nombreLigneFactureEnCours = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            if (nombreLigneFactureEnCours >= 1)
            {
                return false;
            }

            // For the history search, the invoice-level exclusion is set to the current invoice's
            // IdClient; the line-level exclusion and codes remain.
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;

            var historiqueFacture = contexte.HistoriqueFacture.ToList();
            
            nombreLigneFactureEnCours += 
                NombreLignesFactureTrouvees(filtreFacture, historiqueFacture);

            // True only when both searches found nothing. For example, zero matches in the invoice
            // and one in the history gives 1, which fails.
            return nombreLigneFactureEnCours < 1;
        }
    }
}
