using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Lot pour un client.
    /// </summary>
    [Guid("A36E5D06-E215-431A-81C5-C6363C9ED691")]
    [ComVisible(true)]
    public interface ILotClient
    {
        /// <summary>
        /// Représente l'identifiant du lot;
        /// </summary>
         Guid IdExterne { get; set; }
        /// <summary>
        /// Représente l'attestation du lot.
        /// </summary>
         string StrAttestation { get; set; }
        /// <summary>
        /// Représente le Professionnel du lot.
        /// </summary>
         ProfessionnelLot Professionnel { get; set; }
        /// <summary>
        /// Représente les Factures du lot.
        /// </summary>
         FactureClient[] Factures { get; }
        /// <summary>
        /// Représente les notifications attachées à la facture.
        /// </summary>
         NotificationClient Notification { get; set; }
        /// <summary>
        /// Permet d'ajouter une facture au lot.
        /// </summary>
         void AddFacture(FactureClient item);
    }
}
