/*
 * Has the same two-member shape as IResultatDeleteFacture, a Succes flag and a ResultatErreur, but
 * under a separate GUID.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("F19405F0-E861-4F80-8E08-0481F1C0B948")]
    [ComVisible(true)]
    public interface IResultatDeletePresence
    {
        bool Succes { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
