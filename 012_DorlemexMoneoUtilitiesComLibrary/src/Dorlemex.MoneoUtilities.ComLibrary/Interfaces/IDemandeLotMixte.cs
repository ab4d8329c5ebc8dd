/*
 * Exposes to COM a mixed-remuneration lot request: ids, send and cutoff dates as strings,
 * admissibility status, integer Attestation and Nce values, and explanatory messages read by index
 * or appended one at a time. Unlike IDemandeLot, it has no lines.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces {
    [Guid("B9F5721C-CD9C-479D-8B6D-DF13CB7094B1")]
    [ComVisible(true)]
    public interface IDemandeLotMixte {
        string IdClient { get; set; }
        string IdExterne { get; set; }
        string DateHeureEnvoiRamq { get; set; }
        string DateCoupure { get; set; }
        string StatutRecevabilite { get; set; }
        int Attestation { get; set; }
        int Nce { get; set; }
        MessageExplicatif[] MessagesExplicatifs { get; set; }

        MessageExplicatif GetMessageExplicatif(int index);
        int CountMessagesExplicatifs { get; }
        void AddMessagesExplicatif(MessageExplicatif item);
    }
}
