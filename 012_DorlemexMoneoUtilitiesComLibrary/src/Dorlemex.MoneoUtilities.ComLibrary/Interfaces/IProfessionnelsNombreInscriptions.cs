/*
 * Wraps a collection of ProfessionnelNombreInscriptions as an array view, a count, an indexer and
 * Add for appending.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("E32B1D3A-B0C4-44CF-9DFF-1169F302CCE3")]
    [ComVisible(true)]
    public interface IProfessionnelsNombreInscriptions
    {
        ProfessionnelNombreInscriptions[] Items { get; }
        int Count { get; }
        /// <summary>
        /// The indexer has a setter, so a client can replace an item in place even though Items
        /// itself cannot be reassigned.
        /// </summary>
        ProfessionnelNombreInscriptions this[int index] { get; set; }

        void Add(ProfessionnelNombreInscriptions item);
    }
}
