using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation.Regles;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe représentant la validation dorlemexAutreCodeFacturationRequis.
    /// </summary>
    public class DorlemexAutreCodeFacturationRequisValideur : ValideurBase
    {
        #region Protected / Properties / ValidationType

        /// <summary>
        /// Le type de la validation traitée par ce contrôleur.
        /// </summary>
        protected override string ValidationType
        {
            // The base class compares this string to the validation type, so any change here must
            // also be made where rules are defined.
            get
            {
                return "dorlemexAutreCodeFacturationRequis";
            }
        }

        #endregion

        #region Protected / Methodes / ValidationEstEligibleParLigneFacture

        /// <summary>
        /// Contrôle que la ligne est éligible en fonction des paramètres de
        /// la validation (les paramètres ne "matchent" pas la ligne ; c'est donc une règle inapplicable).
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de travail.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si ce contrôleur de validation traite le bon type de validation
        /// et / ou que le type de facturation correspond ; false sinon.
        /// </returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility depends only on the billing code check in the base class. The line's own
            // content is examined later, in ValiderRegleParLignesFacture.
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // This rule is checked per invoice line only, so the invoice-level pass always
            // succeeds.
            return true;
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParLignesFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            SpecialiteMedicale specialiteMedicale = contexte?.Facture?.Professionnel?.SpecialiteMedicale;

            // Without a medical specialty on the invoice's professional, no rule codes can be
            // selected, so the rule does not apply and passes.
            if (specialiteMedicale == null)
            {
                return true;
            }

            DateTime? dateService = ligneFacture?.DateService;

            // A day window cannot be built without a service date, so the line passes.
            if (!dateService.HasValue)
            {
                return true;
            }

            // On filtre la liste des codes facturation validation sur la spécialité médicale du professionnel de la facture.
            List<CodeFacturationValidation> codesFacturationRegle = validation?.Regle?.CodesFacturation?.Where(cf => cf.SpecialiteMedicale.Equals(specialiteMedicale)).ToList();

            // Null here means the validation, its rule or its code list is missing. An empty list
            // is not null and goes on to the search.
            if (codesFacturationRegle == null)
            {
                return true;
            }

            // On crée enfin le filtre facture principal qui contient le filtre ligne facture pour les recherches du validateur.
            FiltreFacture filtreFacture = new FiltreFacture();

            // The history level of the validation decides which past invoices the filter may
            // reach.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);

            // The current line is excluded so it never counts as its own required complement.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);

            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateService;
            // The window ends one tick before DateService plus 24 hours. For a midnight
            // DateService that is 23:59:59.9999999 of the same day, so the whole day is covered.
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateService.Value.AddDays(1).AddTicks(-1);

            // Filtre courant sur la liste des codes facturation validation.
            filtreFacture.FiltreLigneFacture.CodesFacturation = codesFacturationRegle;

            // Nombre de lignes factures trouvées avec ces filtres sans tenir compte de la ligne courante.
            int nbLigneFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            if (nbLigneFacture == 0)
            {
                // History is searched only when the current invoice has no match. The current
                // invoice is excluded there because it has already been counted.
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nbLigneFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            // Sortie de la règle (ok s'il y a au moins une ligne facture trouvée).
            if (nbLigneFacture > 0)
            {
                return true;
            }

            // Retour du contrôleur avec le message d'erreur et la propriété en erreur relatifs à cette règle.
            if (codesFacturationRegle.Count == 1)
            {
                // Récupération du code facturation validation unique.
                CodeFacturationValidation codeFacturationValidation = codesFacturationRegle.First();

                // Message et message de confirmation d'ajout.
                contexteValideur.Message = string.Format(Resources.DorlemexAutreCodeFacturationRequisValideurMessage,
                    CodeFacturation.CodeToString(ligneFacture.CodeFacturation),
                    CodeFacturation.CodeToString(codeFacturationValidation));

                // With a single required code, the confirmation text names that code.
                contexteValideur.TexteConfirmation = string.Format(Resources.DorlemexAutreCodeFacturationRequisValideurTexteConfirmation,
                    CodeFacturation.CodeToString(codeFacturationValidation));
            }
            else
            {
                // Liste des codes facturations de la regle (pour message).
                string listeCodeFacturation = string.Join(", ", codesFacturationRegle.Select(cf => CodeFacturation.CodeToString(cf)));

                // Message et message de confirmation d'ajout.
                contexteValideur.Message = string.Format(Resources.DorlemexAutreCodeFacturationRequisValideurPlusieursMessage,
                    CodeFacturation.CodeToString(ligneFacture.CodeFacturation),
                    listeCodeFacturation);

                // With several codes, the confirmation text is generic and the codes appear only
                // in the message.
                contexteValideur.TexteConfirmation = Resources.DorlemexAutreCodeFacturationRequisValideurPlusieursTexteConfirmation;
            }

            // The error is attached to the billing code of the current line.
            contexteValideur.Propriete = ValidationPropriete.Value(
                Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // Suggestion complément requis.
            contexteValideur.Suggestion = new Suggestion();
            contexteValideur.Suggestion.TypeSuggestion = "suggestionComplementRequis";
            // Every required code of the specialty is offered, not just the first one.
            contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturationRegle);
            // The suggestion carries the line's service date and start time together with the
            // required codes.
            contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
            contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;

            // Reached only when neither the invoice nor the history holds a required code on that
            // day.
            return false;
        }

        #endregion
    }
}
