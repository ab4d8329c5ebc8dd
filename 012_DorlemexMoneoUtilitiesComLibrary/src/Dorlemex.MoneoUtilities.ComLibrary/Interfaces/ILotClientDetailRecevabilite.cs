using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un détail recevabilité Lot pour un client.
    /// </summary>
    [Guid("804C3AEA-4490-46E2-90A7-60C8BF8B239E")]
    [ComVisible(true)]
    public interface ILotClientDetailRecevabilite
    {
        /// <summary>
        /// Représente l'identifiant du lot;
        /// </summary>
        string IdExterne { get; set; }
        /// <summary>
        /// Représente le statut de la recevabilité du lot.
        /// </summary>
        string Statut { get; set; }
        /// <summary>
        /// Représente le code de la recevabilité du lot.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Représente le message de la recevabilité du lot.
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Représente le nombre de demandes rejetées.
        /// </summary>
        int CountDemandes { get; }
        /// <summary>
        /// Représente la demande rejeté de la recevabilité du lot;
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        DemandeLot GetDemande(int index);
    }
}
