/*
 * Exposes to COM an agency record: its id and name, its AGP number and password, and the billing
 * machine identifier as an IdentifiantMachine object.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces {
    [Guid("07C84E79-8B4A-4D19-B2B7-E4B634BB3C7D")]
    [ComVisible(true)]
    public interface IAgence {
        string Id { get; set; }
        string Nom { get; set; }
        string NumeroAGP { get; set; }
        string MotDePasseAGP { get; set; }
        IdentifiantMachine IdentifiantMachineFacturant { get; set; }
    }
}
