using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un PostRapport.
    /// </summary>
    [Guid("E83EA11D-8CA7-4733-BA41-466F7C6BE0BB")]
    [ComVisible(true)]
    public interface IPostRapport
    {
        /// <summary>
        /// Poste du code disponible dans le document au format électronique du guide fonctionnel. Par exemple, "RAPPORT_FREQUENTATION_FORMTABULEE"
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Le format de sortie du document.
        /// </summary>
        string FormatSortie { get; set; }
        /// <summary>
        /// Permet d'ajouter une valeur de paramètre.
        /// </summary>
        void AddParametre(PostRapportValeurParametre item);
    }
}
