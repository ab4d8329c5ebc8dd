using System;
using System.Collections.Generic;
using System.Linq;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
	/// <summary>
	/// Validation du supplément pour la prise en charge de la grossesse.
	/// Si présent, le patient doit avoir bénéficié d'un supplément pour le suivi de la grossesse.
	/// </summary>
	public class DorlemexSupplementPriseEnChargeGrossesseValideur : ValideurBase
	{
		/// <summary>
		/// Obtient le type de la validation.
		/// </summary>
		protected override string ValidationType
		{
			get { return "dorlemexSupplementPriseEnChargeGrossesse"; }
		}

		/// <summary>
		/// Valider si la ligne de facturation est une validation éligible.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Valide.</returns>
		protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
		}

		/// <summary>
		/// Valider la règle au niveau de la facture lorsque les validations au niveau de la facture ligne ont échoué.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Retourne <code>true</code> lorsque tout est ok.</returns>
		protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			return true;
		}

		/// <summary>
		/// Valider la règle au niveau des lignes de facturation.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Retourne <code>true</code> lorsque tout est ok.</returns>
		protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			var validation = contexteValideur.ValidationEnCours;
			var ligne = contexteValideur.LigneFactureEnCours;
			var lieuDispensationCode = contexte?.Facture?.LieuDispensation?.Code;
			// The rule applies only when at least one mask, applied to the dispensation place
			// code, gives back that mask's own value. With no masks, every line passes.
			if (!validation.Regle.Masques.Any(m => m.Valeur == m.Appliquer(lieuDispensationCode)))
			{
				return true;
			}

			var codeFacturationCodes = validation?.Regle?.Suggestion?.CodesFacturation;
			// Without configured suggestion codes there is nothing to look for, so the line
			// passes.
			if (codeFacturationCodes == null || !codeFacturationCodes.Any())
			{
				return true;
			}

			// The search window is the calendar year of the service date. A service in month 6 of
			// year Y gives January 1 to December 31 of Y. DateService must be set, or Value
			// throws.
			var periodePriseEnChargeDebut = new DateTime(ligne.DateService.Value.Year, 1, 1);
			var periodePriseEnChargeFin = new DateTime(ligne.DateService.Value.Year, 12, 31);
			FiltreFacture filtre = new FiltreFacture();
			filtre.RafraichirFiltreNiveauHistorique(validation.NiveauHistorique, contexte.Facture);
			// Lines carrying the current line's IdClient are left out of the search.
			filtre.FiltreLigneFacture.IdClientExclus.Add(ligne.IdClient);
			filtre.FiltreLigneFacture.CodesFacturation.AddRange(codeFacturationCodes.Select(cf => AutoMapper.Mapper.Map<CodeFacturationValidation>(cf)));
			filtre.FiltreLigneFacture.DateServiceDebut = periodePriseEnChargeDebut;
			filtre.FiltreLigneFacture.DateServiceFin = periodePriseEnChargeFin;

			// The current invoice is searched first. History is read only when nothing matches
			// here.
			var nombreLignesFactureTrouvees = NombreLignesFactureTrouvees(filtre, contexte.Facture);
			if (nombreLignesFactureTrouvees > 0)
			{
				return true;
			}

			// The history search leaves out the current invoice, which was already searched above.
			filtre.IdClientExclus = contexte.Facture.IdClient;
			var historiqueFacture = contexte.HistoriqueFacture.ToList();
			// The count is still zero at this point, so this adds only the history matches.
			nombreLignesFactureTrouvees += NombreLignesFactureTrouvees(filtre, historiqueFacture);
			if (nombreLignesFactureTrouvees > 0)
			{
				return true;
			}

			// A restrictive billing code found by the base check also lets the line pass.
			if (AnyCodesFacturationRestrictif(contexte, contexteValideur, false))
			{
				return true;
			}

			contexteValideur.Description = Resources.DorlemexSupplementPriseEnChargeGrossesseValideurDescription;
			contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);
			contexteValideur.Message = string.Format(Resources.DorlemexSupplementPriseEnChargeGrossesseValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
			// On failure, the configured codes are offered as a supplement at the line's service
			// date and start time.
			contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
			contexteValideur.Suggestion.TypeSuggestion = "suggestionSupplement";
			contexteValideur.Suggestion.CodesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();
			contexteValideur.Suggestion.SupplementDateService = ligne.DateService;
			contexteValideur.Suggestion.SupplementHeureDebutService = ligne.HeureDebutService;
			contexteValideur.Suggestion.SupplementElementsContextes = SupplementElementsContextes(contexte, ligne);
			return false;
		}
	}
}
