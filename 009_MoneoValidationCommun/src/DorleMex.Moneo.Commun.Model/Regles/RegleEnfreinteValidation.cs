/*
 * Represents a broken rule that comes from a validation. It adds to RegleEnfreinte the source
 * Validation, a Suggestion, a confirmation text that can be changed later, and an exclusion flag
 * that is fixed in the constructor.
 */
using System;
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.Model.Regles
{
    public class RegleEnfreinteValidation : RegleEnfreinte
    {
        public RegleEnfreinteValidation(
            string nom,
            string message,
            string propriete,
            Validation.Validation validation,
            Suggestion suggestion,
            Exception ex) : base(nom, message, propriete, ex)
        {
            Validation = validation;
            Suggestion = suggestion;
            // When the validation has no Regle, the flag falls back to true; the validation
            // argument itself must not be null, because it is dereferenced here.
            ExclusionPermise = validation.Regle?.ExclusionPermise ?? true;
        }

        public Suggestion Suggestion { get; }
        public Validation.Validation Validation { get; }
        public string TexteConfirmation { get; set; }
        public bool ExclusionPermise { get; }
    }
}
