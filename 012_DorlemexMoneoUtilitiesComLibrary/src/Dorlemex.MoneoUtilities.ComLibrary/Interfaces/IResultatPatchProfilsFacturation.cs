/*
 * Carries nothing but a ResultatErreur, so that object is the only outcome this result reports.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("2E45FE4E-60C8-43FA-A6A5-053C7B72F192")]
    [ComVisible(true)]
    public interface IResultatPatchProfilsFacturation
    {
        ResultatErreur ResultatErreur { get; set; }
    }
}
