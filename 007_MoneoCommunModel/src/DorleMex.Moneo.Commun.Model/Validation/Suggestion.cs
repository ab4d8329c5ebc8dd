/*
 * Carries one suggestion: billing codes, context elements and optional values for a role, a
 * patient, a new end of service, or a supplementary service with its own dates, times and context
 * elements. Only the two lists have explicit JSON names. The constructor makes those two non-null
 * but leaves SupplementElementsContextes null.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    public class Suggestion
    {
        #region Constantes

        /// <summary>
        /// TypeSuggestion is a plain string, and these six constants are the values it is compared
        /// with; nothing in this class restricts it to them.
        /// </summary>
        public const string CONST_TYPE_SUGGESTION_CORRECTION_AUTOMATIQUE = "suggestionCorrectionAutomatique";
        public const string CONST_TYPE_SUGGESTION_REMPLACEMENT = "suggestionRemplacement";
        public const string CONST_TYPE_SUGGESTION_SUPPLEMENT = "suggestionSupplement";
        public const string CONST_TYPE_SUGGESTION_COMPLEMENT_REQUIS = "suggestionComplementRequis";
        public const string CONST_TYPE_SUGGESTION_CONFIRMATION_REQUISE = "suggestionConfirmationRequise";
        public const string CONST_TYPE_SUGGESTION_PASSER_OUTRE = "suggestionPasserOutre";

        #endregion

        #region Constructeurs

        public Suggestion()
        {
            CodesFacturation = new List<CodeFacturation>();
            ElementsContexte = new List<Model.ElementContexte>();
        }

        #endregion

        #region Propriétés

        [JsonProperty(PropertyName = "codesFacturation")]
        public List<CodeFacturation> CodesFacturation { get; set; }

        [JsonProperty(PropertyName = "elementsContexte")]
        public List<Model.ElementContexte> ElementsContexte { get; set; }

        public string TypeSuggestion { get; set; }

        public int? Role { get; set; }

        public bool CopieReferenceProfessionnel { get; set; }

        /// <summary>
        /// Dates are nullable and the matching hours are strings, so an absent value is null rather
        /// than a default date or time.
        /// </summary>
        public DateTime? NouvelleDateFinService { get; set; }

        public string NouvelleHeureFinService { get; set; }

        public DateTime? SupplementDateService { get; set; }

        public string SupplementHeureDebutService { get; set; }

        public DateTime? SupplementDateFinService { get; set; }

        public string SupplementHeureFinService { get; set; }

        public List<Model.ElementContexte> SupplementElementsContextes { get; set; }

        public Patient Patient { get; set; }

        public bool EstForfait { get; set; }

        #endregion
    }
}
