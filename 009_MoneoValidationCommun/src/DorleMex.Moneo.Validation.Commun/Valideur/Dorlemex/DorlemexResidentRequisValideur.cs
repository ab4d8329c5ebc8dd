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
    /// Validation correspondant à la présence d'un résident
    /// </summary>
    public class DorlemexResidentRequisValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexResidentRequis"; } }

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
            // When the scope names a client invoice line, the resident check is skipped and the
            // line passes.
            if (!string.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            // Recherche d'une personne de type résident dans la liste
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;
            // Residents are searched among the invoice's other persons, not on the line, so a null
            // invoice or a null list fails. TypePersonne is compared with the enum member's name
            // as text.
            List<PersonneAutreQuePatient> paqps = contexte?.Facture?.PersonnesAutreQuePatient;
            if (paqps != null && paqps.Any(paqp => paqp.TypePersonne == TypePersonneEnumeration.L.ToString()))
            {
                // Le résident existe donc c'est positif
                return true;
            }
            else
            {
                contexteValideur.Description = Resources.DorlemexResidentRequisValideurDescription;
                contexteValideur.Message = string.Format(Resources.DorlemexResidentRequisValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
                // The error points at the invoice-level list of other persons, not at the line
                // being validated.
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.FacturePersonnesAutreQuePatient);

                // On retourne Faux
                return false;
            }
        }
    }
}
