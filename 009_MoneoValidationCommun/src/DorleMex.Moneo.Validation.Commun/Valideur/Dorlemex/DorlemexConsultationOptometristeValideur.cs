namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Enumeration;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;
    using System.Collections.Generic;

    #endregion DorleMex

    /// <summary>
    /// DorlemexConsultationOptometristeValideur - Onzième cas de validation.
    /// </summary>
    public class DorlemexConsultationOptometristeValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexConsultationOptometriste";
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
            // Eligibility depends on the line's billing code, not on the base line check some
            // other validators use.
            return this.ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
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
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Type de profession référence professionnelle.
            var typeProfessionReferenceProfessionnel = ligne?.ReferenceProfessionnel?.TypeProfession;
            // A line with no reference professional, or with no profession type, passes. It is
            // unknown whether it was given by an optometrist, so it cannot be flagged.
            if (typeProfessionReferenceProfessionnel == null)
            {
                return true;
            }

            // Type profession différent d'optométriste.
            if (typeProfessionReferenceProfessionnel != TypeProfessionReferenceProfessionnelEnumeration.Optometriste.ToString())
            {
                // The profession is compared with the enum name using exact, case-sensitive string
                // equality. Only an optometrist profession reaches the invalid branch below.
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexConsultationOptometristeValideurDescription;
            // ligne is non-null here, because a non-null profession type was read through it.
            contexteValideur.Message = string.Format(Resources.DorlemexConsultationOptometristeValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);
            // A suggestion is attached only when the rule carries a code list. A null validation,
            // Regle or Suggestion leaves contexteValideur.Suggestion as it was.
            List<CodeFacturation> suggestions = validation?.Regle?.Suggestion?.CodesFacturation;
            if (suggestions?.Count >= 0)
            {
                // The rule's codes are offered as replacements for the flagged billing code.
                contexteValideur.Suggestion = new Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(suggestions);
            }

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
