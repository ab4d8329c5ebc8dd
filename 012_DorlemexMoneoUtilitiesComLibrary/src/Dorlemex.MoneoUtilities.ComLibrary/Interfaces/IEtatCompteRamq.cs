/*
 * Exposes to COM one received account statement: its raw bytes, reception date, file name and
 * integer sequence number.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("C3608548-9630-4778-8915-FDA3320101DD")]
    [ComVisible(true)]
    public interface IEtatCompteRamq
    {
        byte[] Data { get; set; }
        string DateReception { get; set; }
        string NomFichier { get; set; }
        int NumeroSequence { get; set; }
    }
}
