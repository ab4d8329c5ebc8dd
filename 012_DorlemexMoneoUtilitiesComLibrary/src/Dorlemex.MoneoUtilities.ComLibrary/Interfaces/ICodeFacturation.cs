/*
 * Exposes to COM a billing code as an integer id with a text description, whereas IDiagnostic and
 * ICombinaisonSurfaceDent use string ids.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("211B45E6-D5C3-4C89-AB87-0E3EBF9110D5")]
    [ComVisible(true)]
    public interface ICodeFacturation
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
