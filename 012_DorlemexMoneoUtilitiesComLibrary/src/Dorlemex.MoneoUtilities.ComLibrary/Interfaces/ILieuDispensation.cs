/*
 * Describes a place of service by identifier, description and type strings. It is a near twin of
 * ILieuDispensationAjout, which calls the type TypeLieu.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("9E2ACB02-832D-4179-A8EE-6E35E80E3B34")]
    public interface ILieuDispensation
    {
        string Id { get; set; }
        string Description { get; set; }
        string Type { get; set; }
    }
}
