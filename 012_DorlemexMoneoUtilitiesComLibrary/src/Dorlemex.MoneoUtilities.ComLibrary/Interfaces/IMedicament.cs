using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Médicament consommé.
    /// </summary>
    [Guid("CE9C9620-CA63-46E0-ABAD-889A8F7157AF")]
    [ComVisible(true)]
    public interface IMedicament
    {
        /// <summary>
        /// Représente le type d'identifiant du médicament.
        /// </summary>
        string TypeIdentifiantMedicamentConsomme { get; set; }
        /// <summary>
        /// Représente l'identifiant (selon le type code(CNM) ou DIN).
        /// </summary>
        string MedicamentConsomme { get; set; }
    }
}
