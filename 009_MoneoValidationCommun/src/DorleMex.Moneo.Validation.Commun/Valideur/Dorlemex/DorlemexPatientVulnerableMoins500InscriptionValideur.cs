namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using System.Collections.Generic;
    using System.Linq;
    using DorleMex.Moneo.Commun.Model;
    using DorleMex.Moneo.Commun.Model.Validation;
    using DorleMex.Moneo.Validation.Commun.Model;
    using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

    /// <summary>
    /// Applies only when ProfessionnelPlus500Inscriptions is explicitly false. A supplement line is
    /// reported unless its code is known to be non-vulnerable. Any other line is reported when the
    /// patient is enrolled and vulnerable.
    /// </summary>
    public class DorlemexPatientVulnerableMoins500InscriptionValideur : ValideurBase
    {
        #region Propriétés
        /// <summary>
        /// Obtient le type de validation.
        /// </summary>
        protected override string ValidationType
        {
            get
            {
                // The key is the class name with its first letter lowered and its last eight
                // characters dropped. This 52-character name gives
                // "dorlemexPatientVulnerableMoins500Inscription". Renaming the class changes the
                // key, and a subclass gets a key from its own name.
                return this.GetType().Name[0].ToString().ToLower() + this.GetType().Name.Substring(1, this.GetType().Name.Length - "Valideur".Length - 1);
            }
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// Détermine si les validations sont éligible à la ligne de facturation courante.
        /// </summary>
        /// <param name="contexte">Le contexte de validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Vrai si éligible.</returns>
        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return this.ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        /// <summary>
        /// Valider la règle selon la facture.
        /// </summary>
        /// <param name="contexte">Le contexte de la validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Un booléen.</returns>
        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        /// <summary>
        /// Valider la règle selon chacune des lignes de facture.
        /// </summary>
        /// <param name="contexte">Le contexte de la validation.</param>
        /// <param name="contexteValideur">Le contexte du valideur.</param>
        /// <returns>Un booléen.</returns>
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // Est-ce que l'element contexte de la regle de la validation est compatible avec la ligne de facture
            if (!this.ElementContexteRegleEstEligible(contexteValideur, ligneFacture, ElementContexteComparaisonMode.LigneFactureVsElementContexteRegle))
            {
                return true;
            }

            // Est ce que le professionel fait moins de 500 inscriptions
            bool? professionnelPlus500Inscriptions = contexte.ContexteInscription?.ProfessionnelPlus500Inscriptions;
            // A null flag also skips the rule, not only a true one.
            if (!professionnelPlus500Inscriptions.HasValue || professionnelPlus500Inscriptions.Value == true)
            {
                return true;
            }

            // Si la ligne de facture est un supplément, vérifier que son code de facturation est vulnérable
            FiltreLigneFacture filtreLigneFacture = new FiltreLigneFacture();
            filtreLigneFacture.ElementsContexte.Add(new Moneo.Commun.Model.Validation.ElementContexte() { Code = (int)Moneo.Commun.Model.Enumeration.ElementContexteEnumeration.Supplements });
            // For a supplement, only an entry saying the code is not vulnerable lets the line
            // pass. A vulnerable code, or no entry at all (null), falls through to the report.
            if (filtreLigneFacture.Filtrer(contexteValideur.LigneFactureEnCours))
            {
                CodeFacturationVulnerabilite codeFacturationVulnerabilite = this.CodeFacturationVulnerabiliteEligible(contexte, ligneFacture.CodeFacturation.Code);
                if (codeFacturationVulnerabilite?.EstVulnerable(ligneFacture.CodeFacturation.Code) == false)
                {
                    return true;
                }
            }
            else
            {
                // Both checks always run with &=. The line is reported only when the patient is
                // enrolled (third argument true) and vulnerable.
                bool estInscrit = this.PatientEstInscrit(contexte, contexteValideur, true);
                estInscrit &= this.PatientEstVulnerable(contexte, contexteValideur);
                if (!estInscrit)
                {
                    return true;
                }
            }

            // Peupler le contexte du valideur
            contexteValideur.Description = Properties.Resources.DorlemexPatientVulnerableMoins500InscriptionValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientVulnerableMoins500InscriptionValideurMessage, CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(Model.Enumeration.ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);
            // Replacement codes are offered only when the rule defines them. An empty or missing
            // list leaves the failure with its message alone.
            List<CodeFacturation> codesFacturation = validation?.Regle?.Suggestion?.CodesFacturation?.ToList();

            // Peupler la suggestion
            if (codesFacturation?.Any() == true)
            {
                contexteValideur.Suggestion = new Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesFacturation);
            }

            // La ligne de facture n'est pas valide
            return false;
        }
        #endregion
    }
}
