/*
 * Pairs an invoice with its batch request in one COM-visible data contract, so both travel
 * together in a single history entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("939BDA0B-00B3-4A31-942F-5B0A6B9A9CE7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFacture")]
    public class HistoriqueFacture : Interfaces.IHistoriqueFacture
    {

        [DataMember(Name = "facture", IsRequired = false)]
        public FactureClient Facture { get; set; }

        /// <summary>
        /// The data member is named "demande", not "demandeLot", so incoming data must use that
        /// key.
        /// </summary>
        [DataMember(Name = "demande", IsRequired = false)]
        public DemandeLot DemandeLot { get; set; }

    }
}
