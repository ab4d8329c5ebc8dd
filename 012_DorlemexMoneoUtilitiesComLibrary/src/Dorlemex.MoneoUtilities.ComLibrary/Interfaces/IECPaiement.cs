/*
 * Exposes to COM the payment for one RAMQ invoice number, held as a long. Its paid lines are read
 * by count and index.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("17A2DADC-21E4-4E19-A73D-1A51F863845B")]
    [ComVisible(true)]
    public interface IECPaiement
    {
        long NumeroFactureRamq { get; set; }
        int LignesCount { get; }
        ECLigneFacturePaiement GetLigne(int index);
    }
}
