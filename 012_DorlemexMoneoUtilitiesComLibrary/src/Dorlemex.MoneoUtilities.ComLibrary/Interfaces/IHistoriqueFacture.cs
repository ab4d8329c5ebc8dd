/*
 * Pairs one FactureClient invoice with a DemandeLot record, so the two travel together as a single
 * COM-visible history entry.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("CFC40C4E-3498-49ED-89F7-D160BFC29279")]
    public interface IHistoriqueFacture
    {
        FactureClient Facture { get; set; }
        DemandeLot DemandeLot { get; set; }
    }
}
