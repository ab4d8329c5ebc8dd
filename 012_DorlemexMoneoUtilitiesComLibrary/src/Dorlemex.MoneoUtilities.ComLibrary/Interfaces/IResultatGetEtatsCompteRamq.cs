/*
 * Holds a single EtatCompteRamq object rather than an array, together with an
 * AutresResultatsDisponibles flag and a ResultatErreur.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("F6C839C8-EFB3-4663-BC6D-76D354FEE5C6")]
    [ComVisible(true)]
    public interface IResultatGetEtatsCompteRamq
    {
        bool AutresResultatsDisponibles { get; set; }
        EtatCompteRamq EtatCompteRamq { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
