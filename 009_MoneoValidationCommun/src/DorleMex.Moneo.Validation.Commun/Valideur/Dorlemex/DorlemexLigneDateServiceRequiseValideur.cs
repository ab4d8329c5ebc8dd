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
    /// Validation correspondant à la présence de la date de service sur la ligne
    /// </summary>
    public class DorlemexLigneDateServiceRequiseValideur : ValideurBase
    {
        /// <summary>
        /// Type de validation
        /// </summary>
        protected override string ValidationType { get { return "dorlemexLigneDateServiceRequise"; } }

        /// <summary>
        /// Vérifie que la validation est éligible
        /// </summary>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Every line is eligible, whatever its billing code.
            return true;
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

            // Vérification existence du date de service
            DateTime? dateService = ligne?.DateService;
            // Only presence is checked. Any date, past or future, passes.
            if (dateService != null)
            {
                // Validation positive
                return true;
            }

            // Retourner les valeurs éronnés
            contexteValideur.Description = Resources.DorlemexLigneDateServiceRequiseValideurDescription;
            // The message takes no billing code, unlike most of the other line validators.
            contexteValideur.Message = Resources.DorlemexLigneDateServiceRequiseValideurMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(
                ValidationProprieteEnumeration.LigneFactureDateService, ligne);

            // On retourne Faux
            return false;
        }
    }
}
