using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Numéro de dent.
    /// </summary>
    [Guid("DD932F8E-E705-496A-8BA6-B8F60A57851E")]
    [ComVisible(true)]
    public interface INumeroDent
    {
        /// <summary>
        /// Numéro de la dent.
        /// </summary>
        int Numero { get; set; }
        /// <summary>
        /// Nom de la dent.
        /// </summary>
        string Nom { get; set; }
    }
}
