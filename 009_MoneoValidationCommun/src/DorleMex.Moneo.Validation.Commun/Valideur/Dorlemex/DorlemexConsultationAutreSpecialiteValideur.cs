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
    /// DorlemexConsultationAutreSpecialiteValideur - Septième cas de validation.
    /// </summary>
    public class DorlemexConsultationAutreSpecialiteValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexConsultationAutreSpecialite";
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

            // Spécialité médicale.
            var specialiteMedicale = contexte.Facture?.Professionnel?.SpecialiteMedicale;
            // Without a specialty on the invoice's professional there is nothing to compare, so
            // the line passes.
            if (specialiteMedicale == null)
            {
                return true;
            }

            // Spécialité médicale du professionnel référant.
            var specialiteMedicaleAutre = ligne?.ReferenceProfessionnel?.ProfessionnelReferant?.SpecialiteMedicale;
            // A line with no referring professional, or whose referrer has no specialty, passes.
            if (specialiteMedicaleAutre == null)
            {
                return true;
            }

            // Non permission au masque nécessaire.
            var numeroEntente = specialiteMedicaleAutre.NumeroEntente;
            // Only referrers under the specialist agreement number are checked. Any other
            // agreement, including omnipraticien, passes.
            if (numeroEntente != SpecialiteMedicale.CONST_NUMERO_ENTENTE_SPECIALISTE)
            {
                return true;
            }

            // Même spécialité ?
            if (specialiteMedicaleAutre.Equals(specialiteMedicale))
            {
                return true;
            }

            // Si la spécialité est Obst/Gyneco et que le professionnel est Obst/Gyneco
            if (specialiteMedicale.EstObstetriqueOuGynecologie() && specialiteMedicaleAutre.EstObstetriqueOuGynecologie())
            {
                // Obstetrics and gynecology count as one group here, so a pair inside that group
                // passes even when the two specialties differ.
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexConsultationAutreSpecialiteValideurDescription;
            // ligne cannot be null here: a null line would have given a null referrer specialty
            // and returned above.
            contexteValideur.Message = string.Format(Resources.DorlemexConsultationAutreSpecialiteValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);
            List<CodeFacturation> suggestions = validation?.Regle?.Suggestion?.CodesFacturation;
            // A null code list skips this block; any non-null list, even an empty one, creates a
            // replacement suggestion.
            if (suggestions?.Count >= 0)
            {
                contexteValideur.Suggestion = new Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(suggestions);
            }

            // Reached only for a specialist referrer of a different specialty outside the
            // obstetrics/gynecology group.
            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
