using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Présence ajout.
    /// </summary>
    [Guid("86EBEC8D-C8A1-43F3-B641-A5B37BFB66AE")]
    [ComVisible(true)]
    public interface IPresenceAjout
    {
        /// <summary>
        /// Licence du professionnel.      
        /// </summary>
        string LicenceProfessionnel { get; set; }
        /// <summary>
        /// La date du service.                 
        /// </summary>
        string DatePresence { get; set; }
        /// <summary>
        /// L'heure de la présence.                    
        /// </summary>
        string HeurePresence { get; set; }
        /// <summary>
        /// Détail du patient.      
        /// </summary>
        Patient Patient { get; set; }
        /// <summary>
        /// Code du lieu de dispensation.         
        /// </summary>
        string CodeLieuDispensation { get; set; }
        /// <summary>
        /// Code externe de la présence.
        /// </summary>
        string IdExterne { get; set; }
    }
}
