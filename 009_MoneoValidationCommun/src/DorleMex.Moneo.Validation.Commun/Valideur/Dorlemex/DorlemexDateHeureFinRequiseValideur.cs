using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
	/// <summary>
	/// Validation si la date et heure de fin du service est requise.
	/// </summary>
	public class DorlemexDateHeureFinRequiseValideur : ValideurBase
	{
		/// <summary>
		/// Obtient le type de la validation.
		/// </summary>
		protected override string ValidationType
		{
			// This key ties the class to its rule type, so it must stay exactly as written.
			get { return "dorlemexDateHeureFinRequise"; }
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
			// The invoice-level step always passes, so this rule is enforced only line by line.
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
			var ligne = contexteValideur.LigneFactureEnCours;
			var description = Resources.DorlemexDateHeureFinRequiseValideurDescription;
			var message = string.Format(Resources.DorlemexDateHeureFinRequiseValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
			var ligneHeureFinService = ligne?.HeureFinService;
			// An empty end time fails just like a null one. A value made only of spaces is not
			// empty and passes.
			if (string.IsNullOrEmpty(ligneHeureFinService))
			{
				contexteValideur.Description = description;
				contexteValideur.Message = message;
				// The failure is reported on the end-time field of the current line.
				contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureHeureFinService, ligne);
				return false;
			}

			return true;
		}
	}
}
