/*
 * Defines the error payload as a Status string, a nested MessageErreur and an untyped Data member.
 * Because Data is object, it marshals to COM as a VARIANT.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("D6BC068D-025D-46B4-9460-0081B1459777")]
    [ComVisible(true)]
    public interface IResultatErreur
    {
        string Status { get; set; }
        MessageErreur MessageErreur { get; set; }
        object Data { get; set; }
    }
}
