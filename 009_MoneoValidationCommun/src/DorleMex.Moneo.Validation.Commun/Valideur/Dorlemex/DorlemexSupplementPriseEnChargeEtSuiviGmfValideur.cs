/*
 * Flags a billing line where a supplement could be added for a patient registered under the
 * MedecinEtSuiviGMF type with a GMF professional. ValiderRegleParLignesFacture runs a chain of
 * checks that each return true, meaning the line passes, as soon as one condition is unmet. Only
 * when all checks hold does it fill the validator context with a description, message, property
 * and supplement suggestion and return false. SupplementEstApplicable makes the final check: it
 * looks for the suggested codes within the service year, first in the current invoice and then in
 * the history.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;

    /// <summary>
    /// Valideur DorlemexSupplementPriseEnChargeEtSuiviGmf.
    /// </summary>
    public class DorlemexSupplementPriseEnChargeEtSuiviGmfValideur : ValideurBase
    {
        #region Propriétés

        /// <summary>
        /// Obtient le type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // A fixed string, unlike the sibling validators, which derive this name from their
                // class name.
                return "dorlemexSupplementPriseEnChargeEtSuiviGMF";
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
            // Nothing is checked at invoice level; the whole rule runs per line.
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
            // Each link is null-conditional, so a missing invoice, patient or registration gives
            // null and lets the line pass.
            PatientInscription inscriptionPatient = contexte?.Facture?.Patient?.Inscription;

            if (inscriptionPatient is null)
            {
                return true;
            }

            // The stored registration type is compared to the enum member's name, so the text must
            // match it exactly.
            if (inscriptionPatient.TypeInscriptionPriseCharge != TypeInscriptionPriseChargeEnumeration.MedecinEtSuiviGMF.ToString())
            {
                return true;
            }

            // The third argument is false here, while the vulnerable-patient validators pass true.
            if (!this.PatientEstInscrit(contexte, contexteValideur, false))
            {
                return true;
            }

            bool? estProfessionnelGMFNullable = contexte.ContexteInscription?.EstProfessionnelGMF;
            // Both a null and a false GMF flag pass the line.
            if (estProfessionnelGMFNullable != true)
            {
                return true;
            }

            Filtre.FiltreFacture filtreFacture = new Filtre.FiltreFacture();
            // Masks for CLSC sites plus four extra patterns, used to find invoice lines given at a
            // matching establishment.
            List<Masque> masquesEtablissement = new List<Masque>();
            masquesEtablissement.AddRange(Masque.MasquesLieuClsc());
            masquesEtablissement.Add(new Masque() { Valeur = "4XXX1" });
            masquesEtablissement.Add(new Masque() { Valeur = "54XXX" });
            masquesEtablissement.Add(new Masque() { Valeur = "55XXX" });
            masquesEtablissement.Add(new Masque() { Valeur = "57XXX" });
            filtreFacture.MasquesEtablissement = masquesEtablissement;
            // If the current invoice has no line at a masked establishment, the supplement does
            // not apply.
            if (this.NombreLignesFactureTrouvees(filtreFacture, contexte.Facture) == 0)
            {
                return true;
            }

            // Runs last because it is the only check that searches the invoice history.
            if (!this.SupplementEstApplicable(contexte, contexteValideur))
            {
                return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexSupplementPriseEnChargeEtSuiviGmfValideurDescription;

            contexteValideur.Message = string.Format(Properties.Resources.DorlemexSupplementPriseEnChargeEtSuiviGmfValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            // Reaching this point means SupplementEstApplicable found these codes non-null and
            // non-empty.
            List<CodeFacturation> codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();

            if (codesFacturation.Any())
            {
                contexteValideur.Suggestion = new Suggestion();
                // The supplement takes the current line's date and start time, so it is suggested
                // for the same service.
                contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturation);
                contexteValideur.Suggestion.SupplementDateService = ligneFacture.DateService;
                contexteValideur.Suggestion.SupplementHeureDebutService = ligneFacture.HeureDebutService;
                contexteValideur.Suggestion.SupplementElementsContextes = this.SupplementElementsContextes(contexte, ligneFacture);
            }

            // false flags the line, and the caller reads the suggestion filled in above.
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

            List<CodeFacturation> codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation;
            // With no suggested codes there is nothing to propose, so the supplement is not
            // applicable.
            if (codesFacturation is null || !codesFacturation.Any())
            {
                return false;
            }

            // DateService must have a value here. The window is the full calendar year of the
            // service: a service in year Y is searched from 1 January to 31 December of Y.
            DateTime dateDebut = new DateTime(ligneFacture.DateService.Value.Year, 1, 1);
            DateTime dateFin = new DateTime(ligneFacture.DateService.Value.Year, 12, 31);

            Filtre.FiltreFacture filtreFacture = new Filtre.FiltreFacture();
            // The history level of the validation sets the scope of the filter before the code and
            // date criteria are added.
            filtreFacture.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
            // Billing codes are mapped to the validation type that the line filter compares
            // against.
            filtreFacture.FiltreLigneFacture.CodesFacturation.AddRange(codesFacturation.Select(cf => AutoMapper.Mapper.Map<CodeFacturationValidation>(cf)));
            filtreFacture.FiltreLigneFacture.DateServiceDebut = dateDebut;
            filtreFacture.FiltreLigneFacture.DateServiceFin = dateFin;

            // The current invoice is searched first; the history is searched only if it has no
            // match.
            int nombreOccurrence = this.NombreLignesFactureTrouvees(filtreFacture, contexte.Facture);
            if (nombreOccurrence == 0)
            {
                // History records carrying the current invoice's IdClient are skipped, so the same
                // invoice is not counted twice.
                filtreFacture.IdClientExclus = contexte.Facture.IdClient;

                nombreOccurrence = this.NombreLignesFactureTrouvees(filtreFacture, contexte.HistoriqueFacture);
            }

            // The supplement applies only if no suggested code was billed in that year.
            return nombreOccurrence == 0;
        }

        #endregion Méthodes
    }
}
