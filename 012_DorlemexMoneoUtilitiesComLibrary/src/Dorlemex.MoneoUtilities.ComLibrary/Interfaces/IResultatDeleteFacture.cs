/*
 * Defines the result of a delete call as a Succes flag alongside a ResultatErreur object for error
 * details.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("E0B18D5A-B103-4090-8BAD-CB3B8C413BE2")]
    [ComVisible(true)]
    public interface IResultatDeleteFacture
    {
        bool Succes { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
