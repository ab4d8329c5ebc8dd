/*
 * Checks, for an invoice line whose billing code the rule covers, that the patient is enrolled.
 * The line is accepted outright when the rule's context element does not apply to it or when it
 * already carries the enrolled-in-group context element. Invoice-level validation always passes.
 * All the work happens per line through the inherited PatientEstInscrit helper, called first in
 * its default form and then with true as a third argument. A failure fills Description, Message
 * and Propriete on contexteValideur and returns false.
 */
using DorleMex.Moneo.Commun;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Valideur.Filtre;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPatientInscritGroupeValideur : ValideurBase
    {
        /// <summary>
        /// Stays false here, so a patient found only by the second PatientEstInscrit call passes. A
        /// subclass that overrides it to true turns that case into a failure that asks the user to
        /// confirm.
        /// </summary>
        protected virtual bool GroupeConfirmationRequise
        {
            get { return false; }
        }

        #region Protected

        protected override string ValidationType => "dorlemexPatientInscritGroupe";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return ValidationEstEligibleParCodeFacturation(contexte, contexteValideur);
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            var ligneFacture = contexteValideur.LigneFactureEnCours;

            // Seulement si l'element contexte de la regle est eligible
            if (!ElementContexteRegleEstEligible(contexteValideur, ligneFacture, ElementContexteComparaisonMode.LigneFactureVsElementContexteRegle))
            {
                return true;
            }

            // Built with a single context element code. When Filtrer accepts the current line, the
            // line already carries that element and the check is skipped.
            var filtreLigneFactureRadioTherapieRelatif = new FiltreLigneFacture();
            filtreLigneFactureRadioTherapieRelatif.ElementsContexte.Add(new DorleMex.Moneo.Commun.Model.Validation.ElementContexte { Code = Moneo.Commun.Model.ElementContexte.CONST_ELEMENT_CONTEXTE_PATIENT_INSCRIT_GROUPE });
            if (filtreLigneFactureRadioTherapieRelatif.Filtrer(contexteValideur.LigneFactureEnCours))
            {
                return true;
            }

            // Le patient est inscrit
            if (PatientEstInscrit(contexte, contexteValideur))
            {
                return true;
            }

            // Reached only when the default enrolment check has failed.
            if (PatientEstInscrit(contexte, contexteValideur, true))
            {
                if (!GroupeConfirmationRequise)
                {
                    return true;
                }

                contexteValideur.Description = Properties.Resources.DorlemexPatientInscritGroupeValideurDescription;
                contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientInscritGroupeValideurMemeGroupeMessage,
                    CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
                contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

                // Returning false with TexteConfirmation and a Suggestion of type
                // "suggestionConfirmationRequise" marks this as a failure the user can confirm.
                // The plain failure below sets neither.
                contexteValideur.TexteConfirmation = Properties.Resources.DorlemexPatientInscritGroupeTexteConfirmation;
                contexteValideur.Suggestion = new Suggestion();
                contexteValideur.Suggestion.TypeSuggestion = "suggestionConfirmationRequise";

                return false;
            }

            // Le patient n'est pas inscrit
            contexteValideur.Description = Properties.Resources.DorlemexPatientInscritGroupeValideurDescription;
            contexteValideur.Message = string.Format(Properties.Resources.DorlemexPatientInscritGroupeValideurMessage,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture);

            return false;
        }
        #endregion
    }
}
