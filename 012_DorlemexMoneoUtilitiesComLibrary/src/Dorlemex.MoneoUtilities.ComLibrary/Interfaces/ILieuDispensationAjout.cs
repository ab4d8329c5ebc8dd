/*
 * Describes a place of service to add, giving its identifier, description and place type, all as
 * strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("633557ED-D3D3-4534-BE65-80480998F72D")]
    public interface ILieuDispensationAjout
    {
        string Id { get; set; }
        string Description { get; set; }
        string TypeLieu { get; set; }
    }
}
