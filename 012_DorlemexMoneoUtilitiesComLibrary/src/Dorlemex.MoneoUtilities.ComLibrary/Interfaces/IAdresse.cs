/*
 * Exposes to COM a postal address as three free-text lines and a postal code, all strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("18B76D11-8154-441A-BFAA-9831998244B4")]
    [ComVisible(true)]
    public interface IAdresse
    {
        string Ligne1 { get; set; }
        string Ligne2 { get; set; }
        string Ligne3 { get; set; }
        string CodePostal { get; set; }
    }
}
