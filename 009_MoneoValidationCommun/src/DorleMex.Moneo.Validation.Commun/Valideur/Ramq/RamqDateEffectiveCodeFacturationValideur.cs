/*
 * Validates that an invoice line's billing code falls within the current rule's effective dates,
 * and offers a factory that builds such a validation for one billing code. A line is eligible when
 * the inherited AnyCodesFacturation finds its billing code in the current validation. The line
 * then passes when the inherited RegleEstEligible accepts it. Otherwise the context receives a
 * description, a message naming the code, and a billing-code property.
 */
using System;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using CommonResources = DorleMex.Moneo.Validation.Commun.Properties.Resources;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Ramq
{
    public class RamqDateEffectiveCodeFacturationValideur : ValideurBase
    {
        protected override string ValidationType
        {
            get { return "ramqDateEffectiveCodeFacturation"; }
        }

        protected override bool ValidationEstEligibleParLigneFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // ligneFacture is dereferenced directly, so a current line must be set in the context
            // before this hook is called.
            if (!this.AnyCodesFacturation(contexteValideur, ligneFacture.CodeFacturation)) return false;

            return true;
        }

        protected override bool ValiderRegleParFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            return true;
        }
        protected override bool ValiderRegleParLignesFacture(ContexteValidation contexte, ContexteValideur contexteValideur)
        {
            Moneo.Commun.Model.Validation.Validation validation = contexteValideur.ValidationEnCours;
            FactureLigne ligneFacture = contexteValideur.LigneFactureEnCours;

            // Any rejection by the inherited rule check yields the same message, with no detail on
            // which date bound was missed.
            if (this.RegleEstEligible(contexteValideur, ligneFacture)) return true;

            contexteValideur.Description = CommonResources.RamqDateEffectiveCodeFacturationValideurDescription;
            contexteValideur.Message = string.Format(CommonResources.RamqDateEffectiveCodeFacturationValideurMessage, CodeFacturation.CodeToString(ligneFacture?.CodeFacturation));
            contexteValideur.Propriete = ValidationPropriete.Value(ValidationProprieteEnumeration.LigneFactureCodeFacturationCode, ligneFacture, null);
            return false;
        }
        /// <summary>
        /// Creer builds an in-memory Validation for one billing code. It gets a new upper-case GUID
        /// as external id, the same type string as ValidationType, and is published and starts on 1
        /// January 1980. Its rule's effective range both starts and ends on 1 January 1980.
        /// </summary>
        public static Moneo.Commun.Model.Validation.Validation Creer(CodeFacturation codeFacturation)
        {
            var validation = new Moneo.Commun.Model.Validation.Validation();

            validation.IdExterne = Guid.NewGuid().ToString().ToUpper();
            validation.Description = CommonResources.RamqDateEffectiveCodeFacturationValideurDescription;
            validation.Type = "ramqDateEffectiveCodeFacturation";
            validation.EstPublie = true;
            validation.DateDebut = new DateTime(1980,1,1);

            validation.Regle = new Regle();
            validation.Regle.DateEffective = new DateEffective();
            validation.Regle.DateEffective.DateDebut = new DateTime(1980,1,1);
            validation.Regle.DateEffective.DateFin = new DateTime(1980,1,1);

            validation.IsCodeFacturationExclus = false;
            validation.IsElementContexteExclus = false;

            // The single code entry copies the code and only the specialty's NumeroEntente. It is
            // marked not excluded, consistent with the validation-level exclusion flags set to
            // false above.
            var codeFacturationValidation = new CodeFacturationValidation
            {
                Code = codeFacturation.Code,
                SpecialiteMedicale = new SpecialiteMedicale
                {
                    NumeroEntente = codeFacturation?.SpecialiteMedicale?.NumeroEntente,
                },
                IsExclus = false
            };
            validation.CodesFacturation.Add(codeFacturationValidation);

            return validation;
        }
    }
}
