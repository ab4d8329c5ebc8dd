/*
 * Declares an error-only result whose whole contract is a single settable ResultatErreur property.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("172E0B19-1253-4B7C-8B81-2930EAFFC4D8")]
    [ComVisible(true)]
    public interface IResultatPostLotReceptionResoumission
    {
        ResultatErreur ResultatErreur { get; set; }
    }
}
