using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant l'objet réponse à l'acknowledgement d'un lot.
    /// </summary>
    [Guid("09D9916D-0788-49DA-9905-659937724B01")]
    [ComVisible(true)]
    public interface ILotList
    {
        /// <summary>
        /// Représente le tableau(liste) des lots Faire par le client
        /// </summary>
        string[] LotIdentifiants { get; }
        /// <summary>
        /// Représente le compteur d'objet <see cref="LotIdentifiants"/>
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Ajoute un Lot a <see cref="LotIdentifiants"/>
        /// </summary>
        /// <param name="item"></param>
        void AddLotIdentifiants(string item);
        /// <summary>
        /// Vide le contenue des lots.
        /// </summary>
        void Clear();
    }
}
