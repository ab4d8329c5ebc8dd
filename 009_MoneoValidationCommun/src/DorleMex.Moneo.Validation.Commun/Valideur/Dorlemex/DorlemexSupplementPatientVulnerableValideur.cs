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
	/// Validation du supplément pour les patients vulnérables.
	/// Le patient doit réunir certaines conditions.
	/// </summary>
	public class DorlemexSupplementPatientVulnerableValideur : ValideurBase
	{
		/// <summary>
		/// Obtient le type de la validation.
		/// </summary>
		protected override string ValidationType
		{
			get { return "dorlemexSupplementPatientVulnerable"; }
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
			// Only an exact, case-sensitive "domicile" counts as home care. A missing place or
			// location is treated as not at home, so the checks continue.
			var facturationAuDomicile = contexte?.Facture?.LieuDispensation?.Emplacement == "domicile";
			if (facturationAuDomicile)
			{
				return true;
			}

			// A missing enrolment, professional or service date leaves nothing to check, so the
			// line passes with no message.
			var patientInscription = contexte?.Facture?.Patient?.Inscription;
			if (patientInscription == null)
			{
				return true;
			}

			var professionnel = contexte?.Facture?.Professionnel;
			if (professionnel == null)
			{
				return true;
			}

			var ligneDateService = ligne?.DateService;
			if (!ligneDateService.HasValue)
			{
				return true;
			}

			// Passes true as the third argument; the GMF supplement validator passes false.
			if (!PatientEstInscrit(contexte, contexteValideur, true))
			{
				return true;
			}

			if (!PatientEstVulnerable(contexte, contexteValideur))
			{
				return true;
			}

			// Stops when the check on the rule's suggested billing codes reports a match, so no
			// supplement is suggested.
			if (AnySuggestionCodesFacturation(contexte, contexteValideur))
			{
				return true;
			}

			// The object is built as the Validation model type, but its Code is set through the
			// Commun.Model type.
			var elementContexte = new Moneo.Commun.Model.Validation.ElementContexte();
			((Moneo.Commun.Model.ElementContexte)elementContexte).Code = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_SEANCE_DIFFERENTE;
			FiltreLigneFacture filtre = new FiltreLigneFacture();
			filtre.ElementsContexte.Add(elementContexte);

			// The filter keeps only lines that carry the different-session element. Lines that
			// carry it skip the restrictive-code check and go straight to the suggestion.
			if (!filtre.Filtrer(contexteValideur.LigneFactureEnCours))
			{
				if (AnyCodesFacturationRestrictif(contexte, contexteValideur, true))
				{
					return true;
				}
			}

			// Returning false with these fields set raises the message. The suggested codes come
			// from the rule, and the date and start time are copied from the line.
			contexteValideur.Description = Resources.DorlemexSupplementPatientVulnerableValideurDescription;
			contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);
			contexteValideur.Message = String.Format(Resources.DorlemexSupplementPatientVulnerableValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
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
