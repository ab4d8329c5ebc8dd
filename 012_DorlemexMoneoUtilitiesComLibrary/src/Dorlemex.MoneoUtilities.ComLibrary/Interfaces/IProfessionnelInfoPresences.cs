using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant le nombre de présences et de pré-factures d'un Professionnel de la santé.
    /// </summary>
    [Guid("EDDB8801-60A6-48D2-9381-1852DE9CD378")]
    [ComVisible(true)]
    public interface IProfessionnelInfoPresences
    {        
        /// <summary>
        /// Représente le Nombre présences du professionnel.
        /// </summary>
        int NombrePresences { get; set; }
        /// <summary>
        /// Représente le Nombre prefactures du professionnel.
        /// </summary>
        int NombrePrefactures { get; set; }
        /// <summary>
        /// Représente le Nombre total de présences du professionnel.
        /// </summary>
        int NombreTotalPresences { get; set; }
        /// <summary>
        /// Représente le Nombre total de prefactures du professionnel.
        /// </summary>
        int NombreTotalPrefactures { get; set; }
    }
}
