using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Particularité.
    /// </summary>
    [Guid("27189AB4-6ACD-48A0-87E5-577430EEF317")]
    [ComVisible(true)]
    public interface IParticularite
    {
        /// <summary>
        /// Le nom de la particularité.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// La date de début de la particularité.
        /// </summary>
        string DateDebut { get; set; }
        /// <summary>
        /// La date de fin de la particularité.
        /// </summary>
        string DateFin { get; set; }
    }
}
