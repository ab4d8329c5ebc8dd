/*
 * Exposes to COM one calculation explanation of an account statement: the statement date as a
 * string, the cutoff date and period bounds as DateTime, and professionals read by count and
 * index.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("E9AD6CF7-B064-441D-930B-4495739F1CC5")]
    [ComVisible(true)]
    public interface IExplicationCalcul
    {
        string DateEtatCompte { get; set; }
        DateTime DateCoupure { get; set; }
        DateTime DebutPeriode { get; set; }
        DateTime FinPeriode { get; set; }
        int ProfessionnelsCount { get; }

        ECProfessionnel GetProfessionnel(int index);
    }
}
