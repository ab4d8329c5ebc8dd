/*
 * Admissibility result for an invoice: invoice number, status, paid and preliminary totals,
 * attestation number and explanatory messages. Each number has a text view that parses on write
 * and formats on read.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("9AD4C2ED-057E-480B-84A1-E9B5564EEB67")]
    [ComVisible(true)]   
    [ClassInterface(ClassInterfaceType.None)]
    public class FactureRecevabilite : IFactureRecevabilite
    {
        /// <summary>
        /// Held as long?, so invoice numbers beyond the int range fit.
        /// </summary>
        public long? NumeroFactureRamq { get; set; }
        public string StrNumeroFactureRamq
        {
            get => ParseUtils.ToString(NumeroFactureRamq);
            set => NumeroFactureRamq = ParseUtils.ToNullableLong(value);
        }
        public string Statut { get; set; }
        public int? MontantTotalPaye { get; set; }
        public string StrMontantTotalPaye
        {
            get => ParseUtils.ToString(MontantTotalPaye);
            set => MontantTotalPaye = ParseUtils.ToNullableInt(value);
        }
        public int? MontantTotalPreliminaire { get; set; }
        public string StrMontantTotalPreliminaire
        {
            get => ParseUtils.ToString(MontantTotalPreliminaire);
            set => MontantTotalPreliminaire = ParseUtils.ToNullableInt(value);
        }
        public int? NumeroAttestation { get; set; }
        public string StrNumeroAttestation
        {
            // Reading pads the formatted text on the left with zeros to seven characters, e.g.
            // "1234" becomes "0001234". Longer text is left unchanged.
            get => ParseUtils.ToString(NumeroAttestation).PadLeft(7, '0');
            set => NumeroAttestation = ParseUtils.ToNullableInt(value);
        }      
        public List<MessageExplicatif> MessagesExplicatifs { get; set; } = new List<MessageExplicatif>();

        /// <summary>
        /// Uses the list indexer, so an out-of-range index throws ArgumentOutOfRangeException
        /// instead of returning null like the other models' getters.
        /// </summary>
        public MessageExplicatif GetMessageExplicatifByIndex(int index) => MessagesExplicatifs[index];
        /// <summary>
        /// A method here rather than a property; it returns 0 when the list is null.
        /// </summary>
        public int MessagesExplicatifsCount() => MessagesExplicatifs?.Count ?? 0;
    }
    #endregion
}
