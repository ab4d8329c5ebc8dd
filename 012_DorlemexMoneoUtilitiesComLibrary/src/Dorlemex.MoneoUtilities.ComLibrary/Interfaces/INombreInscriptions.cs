using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un nombre d'inscription comptabilisée sur la période.
    /// </summary>
    [Guid("66BD8010-B356-47D1-81B8-B3EBADDC0C96")]
    [ComVisible(true)]
    public interface INombreInscriptions
    {
        /// <summary>
        /// Représente la date de début de la période de comptabilisé des inscriptions.
        /// </summary>
        string DateDebut { get; set; }
        /// <summary>
        /// Représente la date de fin de la période de comptabilisé des inscriptions.
        /// </summary>
        string DateFin { get; set; }
        /// <summary>
        /// Représente le nombre total d'inscriptions comptabilisées sur la période.
        /// </summary>
        int Nombre { get; set; }
    }
}
