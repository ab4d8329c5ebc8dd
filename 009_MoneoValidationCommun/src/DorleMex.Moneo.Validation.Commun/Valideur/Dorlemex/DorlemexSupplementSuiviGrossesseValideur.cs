using System;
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
	/// Validation du supplément pour le suivi de la grossesse.
	/// Le patient doit bénéficier d'un suivi de grossesse.
	/// </summary>
	public class DorlemexSupplementSuiviGrossesseValideur : ValideurBase
	{
		/// <summary>
		/// Obtient le type de la validation.
		/// </summary>
		protected override string ValidationType
		{
			get { return "dorlemexSupplementSuiviGrossesse"; }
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
			var diagnostics = contexte?.Facture?.Diagnostics;
			// With no diagnostics on the invoice there is no pregnancy to detect, so the line
			// passes.
			if (diagnostics == null)
			{
				return true;
			}

			// The rule applies only when some diagnostic description contains "GROSSESSE", in any
			// letter case. Null or empty descriptions never match.
			if (!contexte.Facture.Diagnostics.Any(d => !String.IsNullOrEmpty(d.Description) && !(d.Description.IndexOf("GROSSESSE", StringComparison.OrdinalIgnoreCase) < 0)))
			{
				return true;
			}

			var lieuDispensationCode = contexte?.Facture?.LieuDispensation?.Code;
			// As with the other supplement rules, at least one mask must match the dispensation
			// place code, or the line passes.
			if (!validation.Regle.Masques.Any(m => m.Valeur == m.Appliquer(lieuDispensationCode)))
			{
				return true;
			}

			// When the base check finds one of the suggested codes, the supplement is treated as
			// already billed.
			if (AnySuggestionCodesFacturation(contexte, contexteValideur))
			{
				return true;
			}

			// A restrictive billing code found by the base check also lets the line pass.
			if (AnyCodesFacturationRestrictif(contexte, contexteValideur, false))
			{
				return true;
			}

			contexteValideur.Description = Resources.DorlemexSupplementSuiviGrossesseValideurDescription;
			contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);
			contexteValideur.Message = String.Format(Resources.DorlemexSupplementSuiviGrossesseValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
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
