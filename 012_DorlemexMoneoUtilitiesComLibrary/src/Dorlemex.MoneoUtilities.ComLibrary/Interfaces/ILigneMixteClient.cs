/*
 * Describes one line of a mixed invoice: a Quantieme string, a pay mode, two bool flags, a per
 * diem count held as a string, and activities appended through AddActiviteLigneMixteClient.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("D6F09DAA-A9DE-41E8-B67E-21B659AA7B6A")]

    public interface ILigneMixteClient
    {
        string Quantieme { get; set; }
        string ModeRemuneration { get; set; }
        bool AM { get; set; }
        bool PM { get; set; }
        string StrNombrePerDiem { get; set; }
        void Clear();
        void AddActiviteLigneMixteClient(ActiviteLigneMixteClient item);
    }
}
