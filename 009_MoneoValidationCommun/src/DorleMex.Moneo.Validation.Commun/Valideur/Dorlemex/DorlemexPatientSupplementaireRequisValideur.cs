using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Validation correspondant à la présence d'un patient supplémentaire
    /// </summary>
    public class DorlemexPatientSupplementaireRequisValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexPatientSupplementaireRequis"; } }

        /// <summary>
        /// Vérifie que la validation est éligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        /// <summary>
        /// Validation au niveau de facture
        /// </summary>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Validation au niveau de ligne de facture
        /// </summary>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // When the scope names a client line, the rule is skipped and the line is valid.
            if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // Recherche d'un patient suplémentaire dans la liste
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;
            List<PatientSupplementaire> patientsSupplementaires = contexte?.Facture?.PatientsSupplementaires;
            // Any supplementary patient on the invoice satisfies the rule, and nothing on the line
            // itself is matched. A null list and an empty list both fail.
            if (patientsSupplementaires != null && patientsSupplementaires.Any())
            {
                // Le patient supplémentaire existe donc c'est positif
                return true;
            }
            else
            {
                contexteValideur.Description = Resources.DorlemexPatientSupplementaireRequisValideurDescription;
                contexteValideur.Message = string.Format(Resources.DorlemexPatientSupplementaireRequisValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
                // The error points at the invoice's supplementary patients, not at the line's
                // billing code.
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.FacturePatientsSupplementaires);

                // On retourne Faux
                return false;
            }
        }
    }
}
