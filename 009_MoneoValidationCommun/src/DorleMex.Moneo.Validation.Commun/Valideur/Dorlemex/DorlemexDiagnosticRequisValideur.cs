using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Properties;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    /// <summary>
    /// Classe représentant la validation dorlemexDiagnosticRequis.
    /// Contrairement au contrôleur de flux client, cette classe peut exploiter d'autres propriétés de la
    /// facture en plus de ses lignes.
    /// </summary>
    public class DorlemexDiagnosticRequisValideur : ValideurBase
    {
        #region Protected / Properties / ValidationType

        /// <summary>
        /// Le type de la validation traitée par ce contrôleur.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // The base class compares this string to the validation type, so any change here
                // must also be made where rules are defined.
                return "dorlemexDiagnosticRequis";
            }
        }

        #endregion

        #region Protected / Methodes / ValidationEstEligibleParLigneFacture

        /// <summary>
        /// Contrôle que la ligne est éligible en fonction des paramètres de
        /// la validation (les paramètres ne "matchent" pas la ligne ; c'est donc une règle inapplicable).
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de travail.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si ce contrôleur de validation traite le bon type de validation
        /// et / ou que le type de facturation correspond ; false sinon.
        /// </returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // A scope aimed at a single invoice line makes this rule ineligible, because
            // diagnostics are read from the invoice and not from a line.
            if (!string.IsNullOrEmpty(contexte.Portee.IdClientFactureLigne))
                return false;

            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // The check runs per line, so the invoice-level pass always succeeds.
            return true;
        }

        #endregion

        #region Protected / Methodes / ValiderRegleParLignesFacture

        /// <summary>
        /// Valide la règle <see cref="Regle" /> de la portée en cours en contrôlant tous les
        /// éléments de la facture filtrés par le <see cref="ContexteValideur" />.
        /// </summary>
        /// <param name="contexte">
        /// Le contexte de validation en cours.
        /// </param>
        /// <param name="contexteValideur">
        /// Le contexte courant du contrôleur.
        /// </param>
        /// <returns>
        /// Retourne true si la validation est passée, false sinon.
        /// </returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            List<Diagnostic> diagnostics = contexte?.Facture?.Diagnostics;

            // A null or empty diagnostic list both lead to the failure below. Any single
            // diagnostic is enough to pass.
            if (diagnostics != null && diagnostics.Any())
            {
                return true;
            }
            
            // Only Description, Message and Propriete are set. No suggestion is produced for this
            // rule.
            contexteValideur.Description = Resources.DorlemexDiagnosticRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexDiagnosticRequisValideurMessage,
                CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The error points at the invoice's diagnostics rather than at the line, since that is
            // where the missing data must be added.
            contexteValideur.Propriete = ValidationPropriete.Value(
                Model.Enumeration.ValidationProprieteEnumeration.FactureDiagnostics);

            return false;
        }

        #endregion
    }
}
