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
    /// Validation correspondant à la présence d'un ddm
    /// </summary>
    public class DorlemexDdmRequiseValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexDdmRequise"; } }

        /// <summary>
        /// Vérifie que la validation est éligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility goes through the base line helper, not through the billing code check
            // used by the consultation validators.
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
            // ligne may be null here, so the message below reads its code through a
            // null-conditional.
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Doit avoir une DDM
            if (contexte?.Facture?.DateDebutMenstruation != null)
            {
                // Tout semble valide
                return true;
            }

            // Retourner les valeurs éronnés
            contexteValideur.Description = Resources.DorlemexDdmRequiseValideurDescription;
            // Every eligible line fails while the invoice has no start-of-menstruation date, and
            // each one reports the same missing value.
            contexteValideur.Message = string.Format(Resources.DorlemexDdmRequiseValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
            // The property points at the invoice field, not the line, because the missing value
            // belongs to the invoice.
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.FactureDateDebutMenstruation);

            // On retourne Faux
            return false;
        }
    }
}
