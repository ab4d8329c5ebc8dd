/*
 * Pairs an Agence object with a ResultatErreur, the result-plus-error shape that most Resultat
 * interfaces here share.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("129493FD-56EE-40E7-BCB2-6F59135182AF")]
    [ComVisible(true)]
    public interface IResultatGetAgence
    {
        Agence Agence { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
