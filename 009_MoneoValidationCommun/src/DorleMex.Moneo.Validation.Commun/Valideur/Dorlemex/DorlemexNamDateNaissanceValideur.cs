/*
 * Checks at invoice level, through NamUtils, that the patient's date of birth agrees with the NAM.
 * Line eligibility uses the base check and the per-line hook always passes. Any error therefore
 * comes from ValiderRegleParFacture, with the patient's birth date flagged.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using System;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexNamDateNaissanceValideur : ValideurBase
    {
        protected override string ValidationType => "dorlemexNamDateNaissance";

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => ValidationEstEligibleParLigneFactureBase(contexte, contexteValideur);

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            // When the scope names a single client line, this invoice-wide check is skipped and
            // passes.
            if (!String.IsNullOrEmpty(contexte?.Portee?.IdClientFactureLigne))
            {
                return true;
            }

            string nam = contexte?.Facture?.Patient?.Nam;
            DateTime? dateNaissance = contexte?.Facture?.Patient?.DateNaissance;
            DateTime? dateExtraite;

            // Without a NAM there is nothing to compare, so the invoice passes.
            if (String.IsNullOrEmpty(nam))
                return true;

            // A NAM that fails ValiderNam passes here; only a NAM that validates is compared with
            // the birth date.
            if (!SCommun.Utils.NamUtils.ValiderNam(nam, out dateExtraite))
                return true;

            // A missing birth date passes. Only a present date that ValiderDateNaissance rejects
            // for this NAM fails.
            if (dateNaissance.HasValue)
            {
                if (!SCommun.Utils.NamUtils.ValiderDateNaissance(nam, dateNaissance.Value))
                {
                    contexteValideur.Description = Properties.Resources.DorlemexNamDateNaissanceValideurDescription;
                    contexteValideur.Message = Properties.Resources.DorlemexNamDateNaissanceValideurMessage;
                    contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.FacturePatientDateNaissance);
                    return false;
                }
            }

            return true;
        }

        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
            => true;
    }
}
