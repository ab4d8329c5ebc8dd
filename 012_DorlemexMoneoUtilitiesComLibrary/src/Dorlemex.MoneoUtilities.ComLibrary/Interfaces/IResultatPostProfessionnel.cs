/*
 * Declares an error-only result whose one member is a settable ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("CC945990-EF75-449D-9C5E-9BA4799F3B7B")]
    [ComVisible(true)]
    public interface IResultatPostProfessionnel
    {
        ResultatErreur ResultatErreur { get; set; }
    }
}
