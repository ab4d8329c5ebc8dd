/*
 * Reuses the hospital admission-date validation under its own validation type. Its message is
 * formatted with the line's billing code.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using System;
using SCommun = DorleMex.Moneo.Commun.Model;
using SCommunUtils = DorleMex.Moneo.Commun.Model.Utils;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexHospitalisationExamenNouveauNeValideur : DorlemexHospitalisationDateEntreeValideur
    {
        protected override string PreparerMessage(FactureLigne ligneFacture)
        {
            return String.Format(Properties.Resources.DorlemexHospitalisationExamenNouveauNeValideur,
                CodeFacturation.CodeToString(ligneFacture.CodeFacturation));
        }

        protected override string ValidationType => "dorlemexHospitalisationNouveauNe";

        /// <summary>
        /// The urgency check always reports success with an empty message, whatever the invoice or
        /// rule holds.
        /// </summary>
        protected override bool ValiderRegleParLignesFactureUrgence(ContexteValidation contexte, SCommun.Validation.Validation validation, out string message)
        {
            message = string.Empty;
            return true;
        }


    }
}
