/*
 * Requires an event date on the invoice for each line whose billing code makes this validation
 * eligible. The line fails when DateEvenementCsst is absent, and the message names the line's
 * billing code.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqDateAccidentValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqDateAccident"; }
        }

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
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            DateTime? dateEvenementCsst = contexte?.Facture?.DateEvenementCsst;
            // A null context or invoice also yields null here, so such a line fails rather than
            // passes.
            if (dateEvenementCsst != null) return true;

            contexteValideur.Description = CommonResources.RamqDateAccidentValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqDateAccidentValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            // The property targets the invoice's event date field with no line, since the missing
            // value belongs to the invoice.
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FactureDateEvenementCsst,null,null);
            return false;
        }
    }
}
