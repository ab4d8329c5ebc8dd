/*
 * Builds new validation model objects with default values: an empty validation; billing codes,
 * context elements and activity sectors tied to a medical specialty by entente and code;
 * localities with open effective dates; an exclusion; and a rule context element.
 */
using System;
using System.Collections.Generic;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Controleur
{
    public static class ValidationFactory
    {
        /// <summary>
        /// Starts with an empty hash, no exclusion flags, empty billing code and context element
        /// lists, history level 0 and a new Regle, so callers can add to the lists without null
        /// checks.
        /// </summary>
        public static Model.Validation.Validation Creer(string type, string description, string referenceRamq, OperationEnumeration operation)
        {
            var validation = new Model.Validation.Validation()
            {
                Type = type,
                Description = description,
                ReferenceRamq = referenceRamq,
                CodeHachage = string.Empty,
                Operation = operation,
                IsCodeFacturationExclus = false,
                IsElementContexteExclus = false,
                CodesFacturation = new List<CodeFacturationValidation>(),
                ElementsContexte = new List<Model.Validation.ElementContexte>(),
                NiveauHistorique = 0,
                Regle = new Model.Validation.Regles.Regle()
            };

            return validation;
        }

        /// <summary>
        /// The specialty is always a new object, even when its code is null, so SpecialiteMedicale
        /// is never null on the result.
        /// </summary>
        public static CodeFacturationValidation CreerCodeFacturation(int code, int numeroEntente, string codeSpecialiteMedicale)
        {
            var codeFacturationValidation = new CodeFacturationValidation()
            {
                Code = code,
                SpecialiteMedicale = null
            };

            codeFacturationValidation.SpecialiteMedicale = new SpecialiteMedicale()
            {
                NumeroEntente = numeroEntente,
                Code = codeSpecialiteMedicale
            };

            return codeFacturationValidation;
        }

        /// <summary>
        /// Returns the general model ElementContexte, not the validation rule one built by
        /// CreerRegleElementContexte.
        /// </summary>
        public static ElementContexte CreerElementContexte(int code, int numeroEntente, string codeSpecialiteMedicale)
        {
            var elementContexte = new ElementContexte()
            {
                Code = code
            };

            elementContexte.SpecialiteMedicale = new SpecialiteMedicale()
            {
                NumeroEntente = numeroEntente,
                Code = codeSpecialiteMedicale
            };

            return elementContexte;
        }

        public static SecteurActivite CreerSecteurActivite(string code, int numeroEntente, string codeSpecialiteMedicale)
        {
            var SecteurActivite = new SecteurActivite()
            {
                Code = code.PadLeft(2, '0'),
                DateDebutEffectivite = null,
                DateFinEffectivite = null,
                CategoriesEtablissement = new List<string>()
            };

            SecteurActivite.SpecialiteMedicale = new SpecialiteMedicale()
            {
                NumeroEntente = numeroEntente,
                Code = codeSpecialiteMedicale
            };

            return SecteurActivite;
        }

        /// <summary>
        /// Builds a locality with only its code set and both effective dates null.
        /// </summary>
        public static Localite CreerLocalite(string code)
        {
            var localite = new Localite()
            {
                Code = code,
                DateDebutEffectivite = null,
                DateFinEffectivite = null
            };
            return localite;
        }

        public static Model.Validation.Exclusion CreerExclusion()
        {
            var refus = new Model.Validation.Exclusion()
            {
                EstPublie = false,
                Operation = OperationEnumeration.refus,
                Version = 0
            };
            // The exclusion gets a billing code with code 0, entente 0 and a null specialty code,
            // so CodeFacturation and its specialty are never null.
            refus.CodeFacturation = CreerCodeFacturation(0, 0, null);
            return refus;
        }

        public static Model.Validation.ElementContexte CreerRegleElementContexte(int code, int numeroEntente, string codeSpecialiteMedicale)
        {
            // Not excluded by default, with level and invoice type both set to ambigu.
            var regleElement = new Model.Validation.ElementContexte()
            {
                Code = code,
                IsExclus = false,
                Niveau = NiveauElementContexteEnumeration.ambigu,
                TypeFacture = TypeFactureEnumeration.ambigu
            };

            regleElement.SpecialiteMedicale = new SpecialiteMedicale()
            {
                NumeroEntente = numeroEntente,
                Code = codeSpecialiteMedicale
            };

            return regleElement;
        }
    }
}
