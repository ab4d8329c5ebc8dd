/*
 * Exposes to COM a billing-lot request with its admissibility outcome: client and external ids,
 * send and cutoff dates, the RAMQ invoice number and preliminary total as strings, explanatory
 * messages and per-line details.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("89E81E4A-E344-4C05-894A-7E5129C9206E")]
    [ComVisible(true)]
    public interface IDemandeLot
    {
        string IdClient { get; set; }
        string IdExterne { get; set; }
        string DateHeureEnvoiRamq { get; set; }
        string DateCoupure { get; set; }
        string StrNumeroFactureRamq { get; set; }
        string StatutRecevabilite { get; set; }
        MessageExplicatif[] MessagesExplicatifs { get; set; }
        string StrMontantTotalPreliminaire { get; set; }
        DetailRecevabiliteLigneFacture[] Lignes { get; set; }

        /// <summary>
        /// Lines and messages can be read as arrays, read one at a time through the Get and Count
        /// members, or appended one by one through the Add methods.
        /// </summary>
        DetailRecevabiliteLigneFacture GetLigne(int index);
        MessageExplicatif GetMessageExplicatif(int index);
        int CountMessagesExplicatifs { get; }
        int CountLignes { get; }
        string TypeDemande { get; set; }
        void AddMessagesExplicatif(MessageExplicatif item);
        void AddLigne(DetailRecevabiliteLigneFacture item);
    }
}
