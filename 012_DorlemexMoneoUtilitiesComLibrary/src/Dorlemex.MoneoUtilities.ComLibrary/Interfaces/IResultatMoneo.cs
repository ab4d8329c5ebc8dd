/*
 * Declares a minimal result with only a ResultatErreur and an int HTTP status code, both settable.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("67EADE2C-7EE6-43D2-BE02-C4ACE5735F39")]
    [ComVisible(true)]
    public interface IResultatMoneo
    {
        ResultatErreur ResultatErreur { get; set; }
        int HttpStatusCode { get; set; }
    }
}
