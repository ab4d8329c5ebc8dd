namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    #region DorleMex

    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
    using DorleMex.Moneo.Validation.Commun.Properties;
    using System;
    using System.Collections.Generic;
    using PeriodeAge = DorleMex.Moneo.Commun.Model.Validation.PeriodeAge;

    #endregion DorleMex

    /// <summary>
    /// DorlemexMasqueEtablissementAgePatientNonPermisValideur - Premier cas de validation.
    /// </summary>
    public class DorlemexMasqueEtablissementAgePatientNonPermisValideur : ValideurBase
    {
        #region Overrides of VaildeurBase

        /// <summary>
        /// Type de validation.
        /// </summary>
         protected override string ValidationType
        {
            get
            {
                return "dorlemexMasqueEtablissementAgePatientNonPermis";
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
            // Only lines whose billing code is targeted by the rule are examined.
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

            // Masque d'établissement éligibles.
            if (! this.MasquesEtablissementEligibles(contexteValideur, contexte.Facture))
            {
                // If the establishment masks do not apply to this invoice, the age restriction
                // does not apply either.
                return true;
            }

            // Date de naissance patient.
            var dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            if (dateNaissance == null)
            {
                // The patient's age cannot be computed without a birth date, so the line passes.
                return true;
            }

            // Date du service.
            var dateService = ligne?.DateService;
            if (dateService == null)
            {
                // Without a service date there is no age at the time of service, so the line
                // passes.
                return true;
            }

            // Période d'âge restreignante.
            List<PeriodeAge> peridoesAge = validation.Regle?.PeriodesAge;
            if (peridoesAge == null)
            {
                // A rule with no age periods passes. An empty list also passes, because no period
                // is found below.
                return true;
            }

            // The first matching period is enough. Overlapping periods do not change the outcome.
            PeriodeAge periodeAge = peridoesAge.Find(pa => this.PeriodeAgeEstEligible(pa, dateService.Value, dateNaissance.Value));
            if (periodeAge == null)
            {
                return true;
            }

            // Code de facturation éligible.
            bool codeFacturationEstEligible = this.CodeFacturationRegleEstEligible(contexte, contexteValideur);
            // A billing code allowed by the rule passes, even within a restricted age period. The
            // line fails only when masks, age and code all point against it.
            if (codeFacturationEstEligible)
            {
                return true;
            }

            // Invalide.
            contexteValideur.Description = Resources.DorlemexMasqueEtablissementAgePatientNonPermisValideurDescription;
            contexteValideur.Message = string.Format(Resources.DorlemexMasqueEtablissementAgePatientNonPermisValideurMessage, CodeFacturation.CodeToString(ligne.CodeFacturation));
            // The error is reported on the line's billing code.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligne);

            return false;
        }

        #endregion Overrides of VaildeurBase
    }
}
