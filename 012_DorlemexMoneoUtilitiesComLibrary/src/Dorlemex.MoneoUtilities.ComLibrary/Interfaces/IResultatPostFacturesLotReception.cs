/*
 * Defines the result of posting a lot as an int Id, an IdExterne string and a Statut string, with
 * a ResultatErreur for errors.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("B32C54DF-D3C4-4DD2-A0AA-1F3F16DC73F7")]
    [ComVisible(true)]
    public interface IResultatPostFacturesLotReception
    {
        int Id { get; set; }
        string IdExterne { get; set; }
        string Statut { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
