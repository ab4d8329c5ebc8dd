/*
 * Suggests a surgical-tray supplement on lines billed at a cabinet when the day's triggering
 * procedures leave room for more supplements than are already billed. ValiderRegleParLignesFacture
 * only checks the location type and leaves the counting to SupplementEstEligible, where a true
 * result becomes a violation with a supplement suggestion. The daily allowance depends on the
 * professional's agreement number and is reduced by matching lines found in the invoice history.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using AutoMapper;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
    using System;
    using System.Linq;

    public class DorlemexSupplementPlateauChirurgicalValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexSupplementPlateauChirurgical";

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var typeEtablissement = contexte?.Facture?.LieuDispensation?.TypeEtablissement;
            // This is an exact string comparison, so null or any other establishment type passes
            // the line.
            if (typeEtablissement != "cabinet") return true;

            // Here true means a supplement is still owed, so false lets the line pass.
            if (!SupplementEstEligible(contexte, contexteValideur)) return true;

            contexteValideur.Description = Resources.DorlemexSupplemenPlateauChirurgicalValideurDescription;
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Message = string.Format(
                Resources.DorlemexSupplemenPlateauChirurgicalValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Suggestion = new Suggestion
            {
                TypeSuggestion = "suggestionSupplement",
                CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList(),
                SupplementDateService = ligneFacture.DateService,
                SupplementHeureDebutService = ligneFacture.HeureDebutService,
                SupplementElementsContextes = this.SupplementElementsContextes(contexte, ligneFacture),
            };

            return false;
        }

        private bool SupplementEstEligible(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {
            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var dateService = ligneFacture?.DateService;
            // Without a service date or an agreement number nothing can be counted, so no
            // supplement is proposed.
            if (!dateService.HasValue) return false;

            var numEntente = contexte?.Facture?.Professionnel?.SpecialiteMedicale?.NumeroEntente;
            if (!numEntente.HasValue) return false;

            var codesFacturation = validation?.Regle?.CodesFacturation;
            // When the rule has no supplement codes, counting is skipped and the supplement is
            // always treated as owed.
            if (codesFacturation == null) return true;

            // The daily allowance is 2 under agreement 2, 1 under agreement 1, and 0 otherwise,
            // which later fails the assistants < 1 test.
            int assistants = 0;
            if (numEntente == 2) assistants = 2;
            else if (numEntente == 1) assistants = 1;

            // The first count covers lines of the current invoice that carry the rule's supplement
            // codes, within a window from the service date to one tick before the next day.
            var filtreFacture = new FiltreFacture();
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.FiltreLigneFacture.CodesFacturation
                .AddRange(codesFacturation.Select(cf => Mapper.Map<CodeFacturationValidation>(cf)));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateService.Value.AddDays(1).AddTicks(-1);
            var nombreLignesFactureTrouvees = this.NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            // The same filter is reused on the history with the current invoice's IdClient
            // excluded, so its lines are not counted a second time.
            filtreFacture.IdClientExclus = contexte.Facture.IdClient;
            var factureHistoriqueTrouvee = contexte.HistoriqueFacture.ToList();
            var nombreLignesFactureHistoriqueTrouvees = NombreLignesFactureTrouvees(filtreFacture, factureHistoriqueTrouvee);

            // Example: agreement 2 with 1 historical supplement leaves 1. If the current invoice
            // already carries 1, then 1 <= 1 and the method returns false.
            assistants -= nombreLignesFactureHistoriqueTrouvees;
            if (assistants < 1) return false;
            if (assistants <= nombreLignesFactureTrouvees) return false;

            // The second count uses a fresh filter on the validation's own codes, the procedures
            // that trigger the supplement, over the same day. It does not carry the
            // historical-level refresh applied to the first filter.
            filtreFacture = new FiltreFacture();
            filtreFacture.FiltreLigneFacture.CodesFacturation
                .AddRange(validation?.CodesFacturation.Select(cf => Mapper.Map<CodeFacturationValidation>(cf)));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateService.Value.AddDays(1).AddTicks(-1);
            var nombre = this.NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            // Triggering lines are capped at the remaining allowance. Example: agreement 2, no
            // history, 1 supplement billed and 3 triggering lines gives min(3, 2) = 2, which is
            // greater than 1, so a supplement is owed.
            nombre = Math.Min(nombre, assistants);

            return nombre > nombreLignesFactureTrouvees;
        }

    }
}
