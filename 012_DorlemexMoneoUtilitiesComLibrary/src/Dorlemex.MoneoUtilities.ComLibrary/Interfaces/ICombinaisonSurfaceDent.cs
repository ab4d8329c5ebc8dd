/*
 * Exposes to COM a combination of tooth surfaces: a string id, a description, a surface count and
 * the Surface array. NombreSurface is set separately from the Surfaces array.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("5ADC6931-5DB2-4657-B53B-34B7370C53DB")]
    [ComVisible(true)]
    public interface ICombinaisonSurfaceDent
    {
        string Id { get; set; }
        string Description { get; set; }
        int NombreSurface { get; set; }
        Surface[] Surfaces { get; set; }
    }
}
