/*
 * Exposes to COM one paid invoice line: line number, service and payment dates as DateTime, the
 * formula, and the amount paid as an int.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("58F2EDE7-1B64-4DC4-A6F1-504E163C8873")]
    [ComVisible(true)]
    public interface IECLigneFacturePaiement
    {
        int NumeroLigne { get; set; }
        DateTime DateService { get; set; }
        DateTime DatePaiement { get; set; }
        int MontantPaye { get; set; }
        string Formule { get; set; }
    }
}
