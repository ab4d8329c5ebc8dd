/*
 * Mirrors IResultatGetEtatsCompteRamq member for member, with EtatCompteRamqCalcul in place of
 * EtatCompteRamq. Its own GUID makes it a distinct COM interface.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("1825EE00-8899-4378-9F66-8F2F921442B3")]
    [ComVisible(true)]
    public interface IResultatGetEtatsCompteRamqCalcul
    {
        bool AutresResultatsDisponibles { get; set; }
        EtatCompteRamqCalcul EtatCompteRamqCalcul { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
