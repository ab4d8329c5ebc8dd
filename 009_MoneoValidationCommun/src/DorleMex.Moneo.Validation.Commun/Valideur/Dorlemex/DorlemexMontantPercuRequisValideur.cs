/*
 * Requires a positive amount received on each eligible billing line of an invoice whose patient
 * situation is RSSSUrgence. Eligibility uses the base line check, and the invoice-level hook
 * always passes. The per-line hook fails with the line's received-amount property flagged.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using AutoMapper;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexMontantPercuRequisValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexMontantPercuRequis";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFactureEnCours = contexteValideur.LigneFactureEnCours;
            SCommun.Validation.Validation validationEnCours = contexteValideur.ValidationEnCours;

            // The situation is stored as text, so it is compared with the enum member's name. Any
            // other situation, including null, passes.
            if (contexte.Facture.SituationPatient != SituationPatientEnumeration.RSSSUrgence.ToString())
                return true;

            // Only a value strictly above zero passes; a null amount, 0 or a negative amount all
            // fall through to the error.
            if (ligneFactureEnCours.MontantPercu.HasValue)
            {
                if (ligneFactureEnCours.MontantPercu.Value > 0)
                    return true;
            }

            contexteValideur.Description = Properties.Resources.DorlemexMontantPercuRequisDescription;
            contexteValideur.Message = Properties.Resources.DorlemexMontantPercuRequisMessage;
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureMontantPercu, ligneFactureEnCours);

            return false;
        }
    }
}
