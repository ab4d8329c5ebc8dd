/*
 * Exposes to COM the admissibility result of one invoice line: its number, calculation formula,
 * status and preliminary amount, with the amount held as a string.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("E31ED8D2-CF89-4223-9B12-CE009CC12266")]
    [ComVisible(true)]
    public interface IDetailRecevabiliteLigneFacture
    {
        int Numero { get; set; }

        string FormuleCalcul { get; set; }

        string StatutRecevabilite { get; set; }

        string StrMontantPreliminaire { get; set; }
    }
}
