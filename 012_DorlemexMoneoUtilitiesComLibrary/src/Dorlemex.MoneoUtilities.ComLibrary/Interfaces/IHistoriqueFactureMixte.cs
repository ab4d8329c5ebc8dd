/*
 * Pairs one mixed invoice with a DemandeLotMixte record as a history entry, matching the
 * two-property shape of IHistoriqueFacture.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("9EB6C8FB-54B0-48E8-8F63-F0FC185600DE")]
    public interface IHistoriqueFactureMixte
    {
        FactureMixteClient FactureMixte { get; set; }
        DemandeLotMixte DemandeLotMixte { get; set; }
    }
}
