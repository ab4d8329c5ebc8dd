/*
 * Pairs a MotDePasseRenouvele object with a ResultatErreur, in the result-plus-error shape used by
 * the other Resultat interfaces.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("E9A90252-ECA3-4559-B0AA-DFC4ED76BE02")]
    [ComVisible(true)]
    public interface IResultatRenouvelerMotDePasse
    {
        MotDePasseRenouvele MotDePasseRenouvele { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
