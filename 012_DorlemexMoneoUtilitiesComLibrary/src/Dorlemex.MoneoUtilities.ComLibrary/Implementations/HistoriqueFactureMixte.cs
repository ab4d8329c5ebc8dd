/*
 * Pairs a mixed-remuneration invoice, read under the JSON name facture, with its batch request,
 * read under demande. Either one is null when its member is absent.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique d'une facture de rémunération mixte et de sa demande.
    /// </summary>
    [Guid("F4D2EADA-B56D-4451-97F3-62566DA9B488")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFactureMixte")]
    public class HistoriqueFactureMixte : IHistoriqueFactureMixte
    {
        [DataMember(Name = "facture", IsRequired = false)]
        public FactureMixteClient FactureMixte { get; set; }

        [DataMember(Name = "demande", IsRequired = false)]
        public DemandeLotMixte DemandeLotMixte { get; set; }
    }
}
