using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// Classe représentant une réponse à une validation qui a été exclue
    /// </summary>
    [ComVisible(true)]
    [Guid("21DB64AE-604B-4934-B8BD-066B95494E99")]
    public interface IValidationExclue
    {
        /// <summary>
        /// Numéro de la validation
        /// </summary>
        string Numero { get; set; }
        
        /// <summary>
        /// Propriété de la validation
        /// </summary>
        string Propriete { get; set; }

        /// <summary>
        /// Description de la validation
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Indique si l'exclusion est temporaire ou non
        /// </summary>
        bool IsTemporaire { get; set; }        
    }
}
