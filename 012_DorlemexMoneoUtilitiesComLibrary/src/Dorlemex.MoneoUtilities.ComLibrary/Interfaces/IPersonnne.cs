using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une personne.
    /// </summary>
    [Guid("1D1324CB-EA91-4D21-9B68-D11173D8263C")]
    [ComVisible(true)]
    public interface IPersonnne
    {
        /// <summary>
        /// Nom de famille de l'actif.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Prénom de l'actif.
        /// </summary>
        string Prenom { get; set; }
    }
}
