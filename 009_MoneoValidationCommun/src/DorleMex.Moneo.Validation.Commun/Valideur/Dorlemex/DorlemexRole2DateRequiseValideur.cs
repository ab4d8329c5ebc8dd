using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Properties;
using DorleMex.Moneo.Validation.Commun.Valideur;
using System;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Validation correspondant aux dates de début et fin de service lors d'un rôle 2 ou 3
    /// </summary>
    public class DorlemexRole2DateRequiseValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexRole2DateRequise"; } }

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
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Vérification du rôle
            int? role = ligne.Role;
            // Only lines with role 2 or 3 are checked. A null role or any other value passes.
            if (role == null)
            {
                return true;
            }

            // On valide le rôle 2 ou 3
            if (role != 2 && role != 3)
            {
                return true;
            }

            // Valeurs communes pour validation
            string description = Resources.DorlemexRole2DateRequiseValideurDescription;
            // The description and message are shared by the three checks below; only the flagged
            // property differs.
            string message = string.Format(Resources.DorlemexRole2DateRequiseValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));

            // Validation heure de début de service
            string heureDebutService = ligne?.HeureDebutService;
            // The checks run in order: start time, end date, end time. They stop at the first
            // missing value, so only one property is flagged per pass. Only presence is checked,
            // not the time format, and the service start date is not checked here.
            if (string.IsNullOrEmpty(heureDebutService))
            {
                // Mauvaise valeur
                contexteValideur.Description = description;
                contexteValideur.Message = message;
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.LigneFactureHeureDebutService, ligne);
                return false;
            }

            // Validation date de fin de service
            DateTime? dateFinService = ligne?.DateFinService;
            if (dateFinService == null)
            {
                // Mauvaise valeur
                contexteValideur.Description = description;
                contexteValideur.Message= message;
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.LigneFactureDateFinService, ligne);
                return false;
            }

            // Validation heure de fin de service
            string heureFinService = ligne?.HeureFinService;
            if (string.IsNullOrEmpty(heureFinService))
            {
                // Mauvaise valeur
                contexteValideur.Description = description;
                contexteValideur.Message = message;
                contexteValideur.Propriete = ValidationPropriete.Value(
                    ValidationProprieteEnumeration.LigneFactureHeureFinService, ligne);
                return false;
            }

            // Toutes les valeurs semblent valides
            return true;
        }
    }
}
