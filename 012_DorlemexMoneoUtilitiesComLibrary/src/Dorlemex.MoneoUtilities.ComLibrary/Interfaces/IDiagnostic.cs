/*
 * Exposes to COM a diagnosis as a string id and a description.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("96EF7DDA-0754-4F5E-A829-CC745742AB8D")]
    [ComVisible(true)]
    public interface IDiagnostic
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
