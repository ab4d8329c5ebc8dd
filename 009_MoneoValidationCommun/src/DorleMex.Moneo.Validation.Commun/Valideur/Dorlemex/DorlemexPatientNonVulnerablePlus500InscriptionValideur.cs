/*
 * Fails a line billed by a professional whose ProfessionnelPlus500Inscriptions flag is true when
 * vulnerability is not shown, and offers the rule's replacement codes. After the context-element
 * and flag gates, a one-element line filter chooses how vulnerability is judged. For a line that
 * matches the patient-registered-group element, the judgment comes from the vulnerability entry
 * for its billing code. Otherwise it comes from the patient's registration and vulnerability.
 * Eligibility goes by billing code, and the invoice-level hook always passes.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;
using System.Linq;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientNonVulnerablePlus500InscriptionValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexPatientNonVulnerablePlus500Inscription";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            SCommun.Validation.Validation validationEnCours = contexteValideur.ValidationEnCours;
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;

            // Context elements are compared from the line against the rule; a mismatch leaves the
            // line out of this rule.
            if (!ElementContexteRegleEstEligible(contexteValideur, ligneFactureEnCours, ElementContexteComparaisonMode.LigneFactureVsElementContexteRegle))
                return true;

            bool? plus500Inscriptions = contexte.ContexteInscription?.ProfessionnelPlus500Inscriptions;
            // A null or false flag passes; only an explicit true continues.
            if (!plus500Inscriptions.HasValue || !plus500Inscriptions.Value)
                return true;

            // The filter holds a single element with the patient-registered-group code, and Code
            // is set through the SCommun.ElementContexte type.
            FiltreLigneFacture filtre = new FiltreLigneFacture();
            SCommun.Validation.ElementContexte elementContexte = new SCommun.Validation.ElementContexte();
            ((SCommun.ElementContexte)elementContexte).Code = SCommun.ElementContexte.CONST_ELEMENT_CONTEXTE_PATIENT_INSCRIT_GROUPE;
            filtre.ElementsContexte.Add(elementContexte);

            if (filtre.Filtrer(contexteValideur.LigneFactureEnCours))
            {
                SCommun.Validation.CodeFacturationVulnerabilite codeFacturationVulnerabilite = CodeFacturationVulnerabiliteEligible(contexte, ligneFactureEnCours.CodeFacturation.Code);
                // A null entry, or one whose EstVulnerable returns false for this code, falls
                // through to the error. The patient-level checks are not consulted on this path.
                if (codeFacturationVulnerabilite?.EstVulnerable(ligneFactureEnCours.CodeFacturation.Code) == true)
                {
                    return true;
                }
            }
            else
            {
                // Both helpers always run because & does not short-circuit, and the line passes
                // only when both return true.
                bool estVulnerable = PatientEstInscrit(contexte, contexteValideur, true);
                estVulnerable &= PatientEstVulnerable(contexte, contexteValideur);

                if (estVulnerable)
                    return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexPatientNonVulnerablePlus500InscriptionValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientNonVulnerablePlus500InscriptionValideurMessage, CodeFacturation.CodeToString(ligneFactureEnCours.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFactureEnCours);

            var codesSuggestion = validationEnCours?.Regle?.Suggestion?.CodesFacturation?.ToList();
            // An empty or missing code list leaves Suggestion unset; otherwise every code becomes
            // a replacement suggestion.
            if (codesSuggestion?.Any() == true)
            {
                contexteValideur.Suggestion = new SCommun.Validation.Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionRemplacement";
                contexteValideur.Suggestion.CodesFacturation.AddRange(codesSuggestion);
            }

            return false;
        }
    }
}
