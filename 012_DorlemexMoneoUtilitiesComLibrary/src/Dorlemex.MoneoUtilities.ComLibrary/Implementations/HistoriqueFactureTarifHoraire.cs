/*
 * Pairs an hourly-rate invoice, read under facture, with its DemandeLotTarifHoraire, read under
 * demande. Both are optional, and the pair is exposed to COM through
 * IHistoriqueFactureTarifHoraire.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique d'une facture à tarif horaire et de sa demande.
    /// </summary>
    [Guid("D91E8F31-DD1F-4356-917F-79F0739D4FCB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFactureTarifHoraire")]
    public class HistoriqueFactureTarifHoraire : IHistoriqueFactureTarifHoraire
    {
        [DataMember(Name = "facture", IsRequired = false)]
        public FactureTarifHoraireClient FactureTarifHoraire { get; set; }

        [DataMember(Name = "demande", IsRequired = false)]
        public DemandeLotTarifHoraire DemandeLotTarifHoraire { get; set; }
    }
}
