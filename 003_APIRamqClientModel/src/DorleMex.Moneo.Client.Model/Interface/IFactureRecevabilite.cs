/*
 * COM-visible contract for an invoice's admissibility result: invoice number, status, paid and
 * preliminary totals and attestation number, plus indexed explanatory messages.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("368C5642-370C-4952-B4F6-CF5CD5161ECE")]
    public interface IFactureRecevabilite
    {
        string StrNumeroFactureRamq { get; set; }

        string Statut { get; set; }

        string StrMontantTotalPaye { get; set; }

        string StrMontantTotalPreliminaire { get; set; }

        string StrNumeroAttestation { get; set; }

        MessageExplicatif GetMessageExplicatifByIndex(Int32 index);
        /// <summary>
        /// This count is a method rather than a property, and the contract has no Add member for
        /// messages.
        /// </summary>
        Int32 MessagesExplicatifsCount();
    }
}
