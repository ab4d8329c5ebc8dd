/*
 * Exposes to COM an hourly-rate lot request with the same members as IDemandeLotMixte: ids, date
 * strings, admissibility status, integer Attestation and Nce, and explanatory messages read by
 * index or appended one at a time.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("4A9AF8C5-D5F3-485F-AE8A-35A6C5F97C8E")]
    [ComVisible(true)]
    public interface IDemandeLotTarifHoraire
    {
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
