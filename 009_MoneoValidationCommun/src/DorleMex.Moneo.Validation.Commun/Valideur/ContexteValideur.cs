/*
 * Groups settable values used around a validation: message texts, the invoice lines and
 * validations involved, a suggestion, and a current validation and current line. It contains no
 * logic of its own.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using System.Collections.Generic;

namespace DorleMex.Moneo.Validation.Commun.Valideur
{
    public class ContexteValideur
    {
        /// <summary>
        /// The constructor sets nothing, so both lists and every other reference property stay null
        /// until a caller assigns them.
        /// </summary>
        public ContexteValideur()
        {
        }

        public string Message { get; set; }

        public string Description { get; set; }

        public string Propriete { get; set; }

        public string TexteConfirmation { get; set; }

        public List<FactureLigne> LignesFacture { get; set; }

        public List<global::DorleMex.Moneo.Commun.Model.Validation.Validation> Validations { get; set; }

        public Suggestion Suggestion { get; set; }

        public global::DorleMex.Moneo.Commun.Model.Validation.Validation ValidationEnCours { get; set; }

        public FactureLigne LigneFactureEnCours { get; set; }
    }
}
