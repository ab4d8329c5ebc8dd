/*
 * Declares a string Id and Description pair, where the Id is a string rather than an int.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("7F9FB773-B0CF-487F-9861-012FAD3309A8")]
    [ComVisible(true)]
    public interface ISexeJson
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
