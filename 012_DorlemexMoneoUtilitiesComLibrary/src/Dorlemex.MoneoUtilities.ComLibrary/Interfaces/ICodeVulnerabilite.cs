/*
 * Exposes to COM a vulnerability code, its start and end dates held as strings, and a renewal
 * flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("220476E3-32C5-4D5A-8CE8-18C9F042D2FA")]
    [ComVisible(true)]
    public interface ICodeVulnerabilite
    {
        string Code { get; set; }
        string DateDebut { get; set; }
        string DateFin { get; set; }
        bool Renouvellement { get; set; }
    }
}
