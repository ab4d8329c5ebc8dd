using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Paramettre PostRapport.
    /// </summary>
    [Guid("A8601BE5-B4E1-41C8-BAC6-C4818F76CABF")]
    [ComVisible(true)]
    public interface IPostRapportValeurParametre
    {
        /// <summary>
        /// Le Nom du paramètre pour le rapport demandé.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Le Type de Donnée.
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// La valeur du paramètre.
        /// </summary>
        string Valeur { get; set; }
    }
}
