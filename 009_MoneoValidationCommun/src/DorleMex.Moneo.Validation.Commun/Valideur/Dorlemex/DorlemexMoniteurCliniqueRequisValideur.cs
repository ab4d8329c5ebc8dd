namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Validation.Commun.Model;
    using System;
    using System.Linq;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;

    #endregion DorleMex

    /// <summary>
    /// DorlemexMoniteurCliniqueRequisValideur - Deuxième cas de validation
    /// </summary>
    public class DorlemexMoniteurCliniqueRequisValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexMoniteurCliniqueRequis";
            }
        }

        /// <summary>
        /// Valide si la validation est éligible par ligne facture.
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la validation est éligible par ligne facture.</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Eligibility uses the base line check rather than the billing-code check.
            return this.ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);
        }

        /// <summary>
        /// Valide si la règle est valide (par facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par facture)</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Validation.
            return true;
        }

        /// <summary>
        /// Valide si la règle est valide (par lignes facture).
        /// </summary>
        /// <param name="contexte">Contexte de validation.</param>
        /// <param name="contexteValideur">Contexte du valideur.</param>
        /// <returns>Valide si la règle est valide (par lignes facture)</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // Vérification du contexte des erreurs d'erreur (si un critère n'est pas respecté
            // et qu'on essaye d'enregistré en mode rapide)
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                // When the scope names a client invoice line, the rule passes without looking at
                // monitors. A line-scoped run therefore never reports this error.
                return true;
            }

            // The line is used only for the message. The check itself is made on the invoice.
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Personnes autre que patient.
            var personnesAutresQuePatient = contexte?.Facture?.PersonnesAutreQuePatient;
            // A null list, or a list with no Moniteur entry, is invalid. The type is matched
            // exactly and case-sensitively against the enum name. One monitor anywhere on the
            // invoice satisfies every line.
            if (personnesAutresQuePatient != null && personnesAutresQuePatient.Any(paqp => paqp.TypePersonne == TypePersonneEnumeration.Moniteur.ToString()))
            {
                /* Critère respecté, règle éligible. */
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexMoniteurCliniqueRequisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexMoniteurCliniqueRequisValideurMessage, CodeFacturation.CodeToString(ligne?.CodeFacturation));
            // The property points at the invoice-level list, so no line is passed.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePersonnesAutreQuePatient);

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
