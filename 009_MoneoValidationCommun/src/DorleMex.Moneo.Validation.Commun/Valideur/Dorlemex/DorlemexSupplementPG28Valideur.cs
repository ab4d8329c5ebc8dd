namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;

    /// <summary>
    /// Valideur DorlemexSupplementPG28.
    /// </summary>
    public class DorlemexSupplementPG28Valideur : ValideurBase
    {
        #region Propriétés

        /// <summary>
        /// Obtient le type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // Built from the class name by dropping the 8 characters of "Valideur" and
                // lower-casing the first letter. "DorlemexSupplementPG28Valideur" has 30
                // characters, so Substring(1, 21) after "d" gives "dorlemexSupplementPG28".
                // Renaming the class changes this value.
                return this.GetType().Name[0].ToString().ToLower() + this.GetType().Name.Substring(1, this.GetType().Name.Length - 9);
            }
        }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Détermine si les validations sont éligible à la ligne de facturation courante.
        /// </summary>
        /// <param name="contexte">Le contexte de validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Vrai si éligible.</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return this.ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valider la règle selon la facture.
        /// </summary>
        /// <param name="contexte">Le contexte de la validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Un booléen.</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // This rule has no invoice-level check, so everything happens per line.
            return true;
        }

        /// <summary>
        /// Valider la règle selon chacune des lignes de facture.
        /// </summary>
        /// <param name="contexte">Le contexte de la validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Un booléen.</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            // Any missing link in the chain gives null, which fails the comparison below and lets
            // the line pass.
            string typeEtablissement = contexte?.Facture?.LieuDispensation?.TypeEtablissement;

            // This is an ordinal, case-sensitive comparison, so only this exact lower-case value
            // goes on to the checks.
            if (typeEtablissement != "etablissement")
            {
                return true;
            }

            if (!this.SupplementEstApplicable(contexte, contexteValideur))
            {
                return true;
            }

            // This is reached only when every check passed. The context is filled and false is
            // returned so the line is reported with a supplement suggestion, while all earlier
            // exits return true and leave the context untouched.
            contexteValideur.Description = Properties.Resources.DorlemexSupplementPG28ValideurDescription;

            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexSupplementPG28ValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            // ToList gives the suggestion its own list, separate from the rule's configured codes.
            // It is null if any link in the chain is missing.
            contexteValideur.Suggestion.CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
            contexteValideur.Suggestion.SupplementElementsContextes = this.SupplementElementsContextes(contexte, ligneFacture);
            contexteValideur.TexteConfirmation = Properties.Resources.DorlemexSupplementPG28ValideurTexteConfirmation;

            return false;
        }

        /// <summary>
        /// Détermine si le supplément est applicable.
        /// </summary>
        /// <param name="contexte">Le contexte de la validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Vrai si le supplément est applicable, faux si non.</returns>
        private bool SupplementEstApplicable(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;
            DateTime? dateService;
            List<CodeFacturation> codesFacturation;

            dateService = ligneFacture?.DateService;
            // A line without a service date never gets the supplement.
            if (!dateService.HasValue)
            {
                return false;
            }

            codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation;
            // With no suggested codes configured, the supplement counts as applicable without any
            // search, and the caller's suggestion then carries null codes.
            if (codesFacturation is null)
            {
                return true;
            }

            Filtre.FiltreFacture filtreFacture = new Filtre.FiltreFacture();
            // validation is non-null here, because the suggestion codes were just read through it.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation.Select(cf => AutoMapper.Mapper.Map<CodeFacturationValidation>(cf)));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateService;
            // The window runs from the service date to one tick before the same time the next day.
            // A service at 00:00 covers up to 23:59:59.9999999 that day.
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateService.Value.AddDays(1).AddTicks(-1);

            List<FactureLigne> lignesFactureTrouvees = this.LignesFactureTrouvees(filtreFacture, contexte.Facture);

            // This is set only after the current invoice has been searched, so the exclusion
            // applies to the history search alone.
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            List<Facture> facturesHistorique = contexte.HistoriqueFacture.ToList();
            lignesFactureTrouvees.AddRange(this.LignesFactureTrouvees(filtreFacture, facturesHistorique));

            // Any line with a suggested code in that window, whether in the invoice or in history,
            // blocks the suggestion.
            return lignesFactureTrouvees.Count() < 1;
        }

        #endregion Méthodes
    }
}
