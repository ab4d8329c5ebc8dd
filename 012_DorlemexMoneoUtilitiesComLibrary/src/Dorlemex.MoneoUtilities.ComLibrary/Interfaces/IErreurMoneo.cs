/*
 * Exposes to COM an error as a message together with the .NET Exception object itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces {
    [Guid("F9B3340F-C2D0-4F3D-A22C-0D6E4B7625BE")]
    [ComVisible(true)]
    public interface IErreurMoneo {
        string Message { get; set; }
        Exception Exception { get; set; }
    }
}
