/*
 * Exposes to COM one professional within an account-statement calculation: licence, account type
 * and administrative account number as strings, with payments read by count and index.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("1662B3E6-AAF4-48AA-9049-52161BF4EB12")]
    [ComVisible(true)]
    public interface IECProfessionnel
    {
        string Licence { get; set; }
        string TypeCompteProfessionnel { get; set; }
        string StrNumeroCompteAdministratif { get; set; }
        int PaiementsCount { get; }
        ECPaiement GetPaiement(int index);
    }
}
