/*
 * Defines a report result whose ContentAsString is getter-only, so the text comes from the
 * implementation, alongside a settable ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("BEF88E53-A3FF-453F-B067-717B6ECBAB03")]
    [ComVisible(true)]
    public interface IResultatPostRapport
    {
        string ContentAsString { get; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
