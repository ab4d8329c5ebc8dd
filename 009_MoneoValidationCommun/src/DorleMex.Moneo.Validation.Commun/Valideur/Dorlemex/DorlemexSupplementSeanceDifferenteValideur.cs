/*
 * Suggests adding the seance-differente context element to an invoice line. This happens when the
 * current invoice holds more than one same-day line without that element, and the first of them
 * has a different IdClient from the line being checked. ValiderRegleParLignesFacture skips lines
 * with no DateService and then asks SeanceDifferenteEstEligible. On success it fills the
 * description, confirmation text, message, property and a supplement suggestion carrying the
 * element, and returns false. Otherwise it returns true.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Supplément lorsque le patient a été vu deux fois aujourd'hui dans le cabinet, mais par des confrères différents.
    /// 
    /// Description: La validation corresond au Code 85 des codes Demarche Qualite.
    /// pour ajouter le code 85 à une ligne suggéré il faut ajouter à la ligne suggèrée un ElementContexte avec le code 85.
    /// </summary>
    public class DorlemexSupplementSeanceDifferenteValideur : ValideurBase
    {
        protected override string ValidationType { get { return "dorlemexSupplementSeanceDifferente"; } }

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
            var ligneFacture = contexteValideur.LigneFactureEnCours;
            

            // SeanceDifferenteEstEligible reads DateService.Value, so lines without a date have to
            // stop here first.
            if (!ligneFacture.DateService.HasValue)
            {
                return true;
            }

            if (!SeanceDifferenteEstEligible(contexte, contexteValideur))
            {
                return true;
            }

                    
            // The suggested element carries only the seance-differente code and no IsExclus flag,
            // unlike the element used as a search criterion.
            var elementContexte = new Moneo.Commun.Model.Validation.ElementContexte() { Code = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SEANCE_DIFFERENTE };
            contexteValideur.Description = Resources.DorlemexSupplementSeanceDifferenteValideurDescription;
            contexteValideur.TexteConfirmation = Resources.DorlemexSupplementSeanceDifferenteValideurTexteConfirmation;
            // The confirmation text is set before the message because the message embeds it as its
            // second format argument.
            contexteValideur.Message = string.Format(Resources.DorlemexSupplementSeanceDifferenteValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation), contexteValideur.TexteConfirmation);
            // The finding is attached to the line's context elements, which is where the suggested
            // element applies.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureElementsContextes, ligneFacture);
            contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
            contexteValideur.Suggestion.ElementsContexte.Add(elementContexte);
            contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligneFacture);

            return false;

        }

        /// <summary>
        /// Searches only the current invoice, not the history, so lines on other invoices never
        /// count toward eligibility.
        /// </summary>
        protected bool SeanceDifferenteEstEligible(ContexteValidation contexte, ContexteValideur contexteValideur)
        {

            var ligneFacture = contexteValideur.LigneFactureEnCours;
            
            var filtreFacture = new FiltreFacture();                     
            // IsExclus marks this element as an exclusion criterion of the line filter rather than
            // a required one.
            var elementContexte = new Moneo.Commun.Model.Validation.ElementContexte() { Code = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SEANCE_DIFFERENTE, IsExclus = true };
            filtreFacture.FiltreLigneFacture.ElementsContexte.Add(elementContexte);

            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            // The window runs from DateService to one day later less a tick. With a DateService at
            // midnight, that is the whole calendar day.
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService.Value.AddDays(1).AddTicks(-1);
        
            var ligneFactures = LignesFactureTrouvees(filtreFacture, contexte.Facture);
                                   
            // Both conditions must hold. If two lines are found and the first shares the current
            // line's IdClient, the result is false even when the second differs.
            if (ligneFactures.Count > 1 && ligneFactures.First().IdClient != ligneFacture.IdClient)
                return true;

            return false;
        }
    }
}
