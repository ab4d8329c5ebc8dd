using AutoMapper;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Collections.Generic;
using System.Linq;
using ElementContexte = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe représentant le contrôle des doublons d'un code facturation
    /// </summary>
    public class DorlemexDoublonCodeFacturationValideur : ValideurBase
    {
        #region Protected / Properties / ValidationType

        /// <summary>
        /// Le type de la validation traitée par ce contrôleur.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // The base class compares this string to the validation type. It uses the plural
                // "Doublons", unlike the class name.
                return "dorlemexDoublonsCodeFacturation";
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

            // La date de service doit être OBLIGATOIREMENT renseignée (ne devrait jamais avoir lieu).
            if (ligneFacture?.DateService == null)
            {
                // Without a service date there is no day to search for duplicates, so the line
                // passes.
                return true;
            }

            // Licence professionnel facturation.
            string licenceProfessionnelFacture = contexte?.Facture?.Professionnel?.Licence;

            // Toujours true si la licence du professionnel n'est pas trouvée.
            if (string.IsNullOrEmpty(licenceProfessionnelFacture))
            {
                // A null or empty licence on the invoice's professional makes the rule pass.
                return true;
            }

            // On crée le filtre facture principal qui contient respectivement les filtres date, patient et
            // le filtre ligne facture pour les recherches du validateur.
            FiltreFacture filtreFacture = new FiltreFacture();

            // The history level of the validation decides which past invoices the filter may
            // reach.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            // The current line is excluded so it is not counted as its own duplicate.
            filtreFacture.FiltreLigneFacture.IdClientExclus.Add(ligneFacture.IdClient);
            // Lines whose warning for this same validation number was already overridden are also
            // excluded. This keeps an accepted duplicate from flagging the line again.
            filtreFacture.FiltreLigneFacture.IdClientExclus.AddRange(contexte.Portee.ValidationsExclues.Where(ve => ve.Numero == validation.Numero)
                .Select(ve => ve.IdClientFactureLigne));
            // Les doublons ne sont contrôlés que sur le même code de facturation d'où ce mapping.
            filtreFacture.FiltreLigneFacture.CodesFacturation.Add(Mapper.Map<DorleMex.Moneo.Commun.Model.CodeFacturationValidation>(ligneFacture.CodeFacturation));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = ligneFacture.DateService;
            // The window ends one tick before DateService plus 24 hours. For a midnight
            // DateService that is the end of the same day.
            filtreFacture.FiltreLigneFacture.DateServiceFin = ligneFacture.DateService.Value.AddDays(1).AddTicks(-1);
            // ON indique ici que tous les éléments de contexte doivent être identiques pour que le filtre soit valide.
            filtreFacture.FiltreLigneFacture.ElementsContexteTousIdentiques = true;

            // Ajout des contextes de la ligne courante.
            foreach (DorleMex.Moneo.Commun.Model.ElementContexte elementContexte in ligneFacture.ElementsContextes)
            {
                // Only the context code is copied, so only codes take part in the comparison.
                Moneo.Commun.Model.Validation.ElementContexte ec = new Moneo.Commun.Model.Validation.ElementContexte()
                {
                    Code = elementContexte.Code
                };
                // With ElementsContexteTousIdentiques set, a candidate counts only if all its
                // context codes match these.
                filtreFacture.FiltreLigneFacture.ElementsContexte.Add(ec);
            }

            // Ajout du rôle si renseigné.
            if (ligneFacture.Role.HasValue)
            {
                // The role filter is added only when the current line has a role.
                filtreFacture.FiltreLigneFacture.Roles.Add(ligneFacture.Role.Value);
            }

            // Nombre de lignes factures trouvées avec ces filtres.
            int nbLigneFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);

            if (nbLigneFacture == 0)
            {
                // History is searched only when the current invoice has no duplicate. The current
                // invoice is excluded there because it has already been counted.
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;
                nbLigneFacture = NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            // Sortie de la règle (ok s'il n'y a pas de doublon).
            if (nbLigneFacture == 0)
            {
                // Any single match, on the invoice or in history, is enough to fail the rule.
                return true;
            }

            // Retour du contrôleur avec le message d'erreur et la propriété en erreur relatifs à cette règle.
            contexteValideur.Description = Resources.DorlemexDoublonCodeFacturationValideurDescription;
            // The message names only the current line's code, since duplicates are searched on
            // that code alone.
            contexteValideur.Message = string.Format(Resources.DorlemexDoublonCodeFacturationValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(
                Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // Retour de la suggestion (pouvoir passer outre).
            contexteValideur.Suggestion = new Suggestion
            {
                TypeSuggestion = "suggestionPasserOutre"
            };

            // The "suggestionPasserOutre" suggestion lets the user accept the duplicate.
            return false;
        }

        #endregion
    }


}
