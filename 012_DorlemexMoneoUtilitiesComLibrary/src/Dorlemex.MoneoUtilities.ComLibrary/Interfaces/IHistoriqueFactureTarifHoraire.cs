/*
 * Pairs one hourly-rate invoice with a DemandeLotTarifHoraire record as a history entry, in the
 * same two-property shape as the regular and mixed entries.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("8A9C5052-A816-412A-93A8-44783CE9A3AD")]
    public interface IHistoriqueFactureTarifHoraire
    {
        FactureTarifHoraireClient FactureTarifHoraire { get; set; }
        DemandeLotTarifHoraire DemandeLotTarifHoraire { get; set; }
    }
}
