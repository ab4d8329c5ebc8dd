/*
 * Declares an error-only result with the same single-member shape as
 * IResultatPatchProfilsFacturation, but under its own GUID.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("9B8C35DF-5122-4F8A-9E0C-F41A2D2038A6")]
    [ComVisible(true)]
    public interface IResultatPostImportationFichierLieuDispensation
    {
        ResultatErreur ResultatErreur { get; set; }
    }
}
