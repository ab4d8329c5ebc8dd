using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Messages d'erreur de format libre identifié Fr et En.
    /// </summary>
    [Guid("0B919388-84E3-4030-8B17-F08ECB897BB3")]
    [ComVisible(true)]
    public interface IMessageErreur
    {
        /// <summary>
        /// Le message d'erreur en Français.
        /// </summary>
        string Fr { get; set; }
        /// <summary>
        /// Le message d'erreur en anglais.
        /// </summary>
        string En { get; set; }
    }
}
