namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;

    #endregion DorleMex

    /// <summary>
    /// DorlemexFacturationMixteHeureDebutServiceRequiseValideur - Quatorzième cas de validation
    /// </summary>
    public class DorlemexFacturationMixteHeureDebutServiceRequiseValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                return "dorlemexFacturationMixteHeureDebutServiceRequise";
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
            FactureLigne ligne = contexteValideur.LigneFactureEnCours;

            // Vérificaiton de l'heure de début de service présente
            string heureDebutService = ligne?.HeureDebutService;
            // Any non-empty start time satisfies the rule, including whitespace. Its format is not
            // checked here.
            if (!String.IsNullOrEmpty(heureDebutService))
            {
                return true;
            }

            // Faturation mixte est éligible
            bool faturationMixteEstEligible = this.FacturationMixteEstEligible(contexte, contexteValideur);
            // The line fails only when it lacks a start time and mixed billing applies; either
            // condition alone passes. Because of this order, FacturationMixteEstEligible runs only
            // for lines without a start time.
            if (!faturationMixteEstEligible)
            {
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexFacturationMixteHeureDebutServiceRequiseValideurDescription;
            contexteValideur.Message = Resources.DorlemexFacturationMixteHeureDebutServiceRequiseValideurMessage;
            // The error targets the line's start-time field.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureHeureDebutService, ligne);

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
