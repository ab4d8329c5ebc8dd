using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
	/// <summary>
	/// Validation d'un NAM valide.
	/// </summary>
	public class DorlemexNamValideValideur : ValideurBase
	{
		/// <summary>
		/// Obtient le type de la validation.
		/// </summary>
		protected override string ValidationType
		{
			get { return "dorlemexNamValide"; }
		}

		/// <summary>
		/// Valider si la ligne de facturation est une validation éligible.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Valide.</returns>
		protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
		}

		/// <summary>
		/// Valider la règle au niveau de la facture lorsque les validations au niveau de la facture ligne ont échoué.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Retourne <code>true</code> lorsque tout est ok.</returns>
		protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			// When the scope targets a specific client line, this invoice-level check is skipped.
			if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
			{
				return true;
			}

			string patientNam = contexte?.Facture?.Patient?.Nam;
			// An invoice without a NAM has nothing to validate, so it passes.
			if (string.IsNullOrEmpty(patientNam))
			{
				return true;
			}

			DateTime? patientDateNaissance = null;
			// The NAM is checked for format first. Only a well-formed NAM goes on to the patient
			// comparison.
			if (NamUtils.ValiderNam(patientNam, out patientDateNaissance))
			{
				// Outside line coverage, a well-formed NAM is enough. The patient details are
				// compared only when coverage is by invoice line.
				if (contexte.Portee.Couverture != ValidationCouvertureEnumeration.ligneFacture)
				{
					return true;
				}

				Patient patient = null;
				// The returned patient is built even on failure, so it can be used as the
				// suggestion below.
				if (PatientEstValide(contexte, out patient))
				{
					return true;
				}

				// No message is set on this path. The failure carries an automatic correction
				// built from the NAM instead.
				contexteValideur.Suggestion = new Moneo.Commun.Model.Validation.Suggestion();
				contexteValideur.Suggestion.TypeSuggestion = "suggestionCorrectionAutomatique";
				contexteValideur.Suggestion.Patient = patient;
				contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientNam);
				return false;
			}

			// A malformed NAM fails with an error message and no suggestion.
			contexteValideur.Description = Resources.DorlemexNamValideValideurDescription;
			contexteValideur.Message = Resources.DorlemexNamValideValideurMessage;
			contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientNam);
			return false;
		}

		/// <summary>
		/// Valider la règle au niveau des lignes de facturation.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="contexteValideur">Contexte du valideur.</param>
		/// <returns>Retourne <code>true</code> lorsque tout est ok.</returns>
		protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
		{
			return true;
		}

		/// <summary>
		/// Valider si le patient est valide.
		/// </summary>
		/// <param name="contexte">Contexte de la validation.</param>
		/// <param name="patient">Patient.</param>
		/// <returns>Valide (<code>true</code>) ou non (<code>false</code>).</returns>
		protected virtual bool PatientEstValide(ContexteValidation contexte, out Patient patient)
		{
			// All four checks always run, rather than stopping at the first mismatch. This lets
			// the suggested patient keep every value that is consistent.
			var patientOk = true;
			var patientNam = contexte?.Facture?.Patient?.Nam;
			// Missing values become an empty string or DateTime.MinValue, so the NAM helpers
			// always receive non-null arguments.
			var patientNom = contexte?.Facture?.Patient?.Nom ?? string.Empty;
			var patientPrenom = contexte?.Facture?.Patient?.Prenom ?? string.Empty;
			var patientDateNaissance = contexte?.Facture?.Patient?.DateNaissance ?? DateTime.MinValue;
			var patientSexe = contexte?.Facture?.Patient?.Sexe ?? string.Empty;

			// The patient is rebuilt from the NAM. The invoice's name and first name replace it
			// only where they agree with the NAM.
			patient = NamUtils.InfoPatient(patientNam);
			if (NamUtils.ValiderNom(patientNam, patientNom))
			{
				patient.Nom = patientNom;
			}
			else
			{
				patientOk = false;
			}

			if (NamUtils.ValiderPrenom(patientNam, patientPrenom))
			{
				patient.Prenom = patientPrenom;
			}
			else
			{
				patientOk = false;
			}

			if (!NamUtils.ValiderSexe(patientNam, patientSexe))
			{
				patientOk = false;
			}

			if (!NamUtils.ValiderDateNaissance(patientNam, patientDateNaissance))
			{
				patientOk = false;
			}

			// This is false when any of name, first name, sex or birth date disagrees with the
			// NAM.
			return patientOk;
		}
	}
}
