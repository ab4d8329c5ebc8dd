using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// Classe représentant la réponse d'une validation
    /// </summary>
    [ComVisible(true)]
    [Guid("BC59F15A-0B7E-459D-8906-912F85F07012")]
    public interface IValidation
    {
        /// <summary>
        /// Numéro de la validation
        /// </summary>
        string Numero { get; set; }

        /// <summary>
        /// Description de la validation
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Type de la règle qui a passé ou non (ex. Mesurable)
        /// </summary>
        string Type { get; set; }
    }
}
