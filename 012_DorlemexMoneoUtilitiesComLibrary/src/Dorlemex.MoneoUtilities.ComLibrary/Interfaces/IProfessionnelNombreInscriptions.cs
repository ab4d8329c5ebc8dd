/*
 * Exposes a Licence with a read-only array of NombreInscriptions. The array has no setter, so the
 * list can only grow through Add.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("B224ABD4-8F3A-42DA-AE63-D80099A00AB8")]
    [ComVisible(true)]
    public interface IProfessionnelNombreInscriptions
    {
        string Licence { get; set; }

        NombreInscriptions[] ListeNombreInscriptions { get; }
        void Add(NombreInscriptions item);
    }
}
