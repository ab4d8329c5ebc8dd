using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant la présence statut.
    /// </summary>
    [Guid("C6A9B1A2-2D0D-41FB-92DA-A0E2E607D4D7")]
    [ComVisible(true)]
    public interface IPresenceStatut
    {
        /// <summary>
        /// Id externe de la présence.        
        /// </summary>
        string IdExterne { get; set; }
        /// <summary>
        /// Statut de la consultation.
        /// </summary>
        string Statut { get; set; }
    }
}
