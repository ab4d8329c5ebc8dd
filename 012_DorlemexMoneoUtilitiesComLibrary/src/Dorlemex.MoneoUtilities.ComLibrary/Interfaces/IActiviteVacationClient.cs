/*
 * Exposes to COM an activity as a code and description pair, both strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("305C1CA5-23CB-4806-BD8E-0DB893B23712")]
    [ComVisible(true)]
    public interface IActiviteVacationClient
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
