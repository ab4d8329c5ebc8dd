/*
 * Makes sure that a role-1 line has a matching role-7 line with the same billing code on the same
 * day, and suggests adding one when it does not. Eligibility filters lines by billing code, by
 * role and, when the rule lists codes, by the absence of certain other lines in the invoice.
 * Validation then searches the current invoice first and the history second for a role-7
 * counterpart.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using AutoMapper;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
    using System.Collections.Generic;
    using System.Linq;

    public class DorlemexSupplementRole7Valideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexSupplementRole7";

        protected override bool ValidationEstEligibleParLigneFacture(
            ContexteValidation contexte,
            ContexteValideur contexteValideur)
        {

            var validation = contexteValideur.ValidationEnCours;
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            var eligibleParCodeFacturation = ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
            if (!eligibleParCodeFacturation) return false;

            // Only lines with role 1 are considered.
            if (ligneFacture.Role != 1) return false;

            var regleCodesFacturation = validation?.Regle?.CodesFacturation;
            if (regleCodesFacturation == null) return true;

            // Counts lines of the current invoice for this line's IdClient that carry the rule's
            // codes, using the cabinet location masks with every mask flagged as excluded. The
            // line is eligible only when that count is zero.
            var filtreFacture = new FiltreFacture();
            var masquesCabinet = Masque.MasquesLieuCabinet();
            masquesCabinet.ForEach(mc => mc.IsExclus = true);
            filtreFacture.MasquesEtablissement = masquesCabinet;
            filtreFacture.FiltreLigneFacture.IdClient = ligneFacture.IdClient;
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(regleCodesFacturation
                .Select(cf => Mapper.Map<CodeFacturationValidation>(cf)));

            var nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(
                filtreFacture,
                contexte.Facture);

            return (nombreLignesFactureTrouvees == 0);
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

            // The filter targets another line (this line's IdClient is excluded) with the same
            // billing code and role 7. Its service time must fall between the line's DateService
            // and one tick before the next day.
            var filtreFacture = new FiltreFacture();
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            filtreFacture.FiltreLigneFacture.CodesFacturation.Add(Mapper.Map<CodeFacturationValidation>(ligneFacture.CodeFacturation));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService.Value.AddDays(1).AddTicks(-1);
            filtreFacture.FiltreLigneFacture.Roles.Add(7);

            var nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(
                filtreFacture,
                contexte.Facture);

            // Only when the current invoice has no match is the history searched. The same filter
            // is reused, but the current invoice's IdClient is excluded so its lines are not
            // counted again.
            if (nombreLignesFactureTrouvees == 0)
            {
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(
                    filtreFacture, (IEnumerable<Facture>) contexte.HistoriqueFacture);
            }

            // Any role-7 line found in either place satisfies the rule.
            if (nombreLignesFactureTrouvees > 0)
            {
                return true;
            }

            contexteValideur.Description = Resources.DorlemexSupplemenRole7ValideurDescription;
            contexteValideur.Propriete =
                ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            contexteValideur.Message = string.Format(
                Resources.DorlemexSupplemenRole7ValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            // The suggestion proposes the same billing code with role 7, along with the line's
            // date and start time. It copies the professional reference only when the line has
            // one. CodesFacturation uses a collection initializer, which adds to the collection
            // the Suggestion already holds rather than assigning a new one.
            contexteValideur.Suggestion = new Suggestion
            {
                TypeSuggestion = "suggestionSupplement",
                CodesFacturation = {ligneFacture.CodeFacturation},
                Role = 7,
                CopieReferenceProfessionnel = ligneFacture.ReferenceProfessionnel != null,
                SupplementDateService = ligneFacture.DateService,
                SupplementHeureDebutService = ligneFacture.HeureDebutService,
                SupplementElementsContextes = this.SupplementElementsContextes(contexte, ligneFacture),
            };

            return false;
        }

    }
}
