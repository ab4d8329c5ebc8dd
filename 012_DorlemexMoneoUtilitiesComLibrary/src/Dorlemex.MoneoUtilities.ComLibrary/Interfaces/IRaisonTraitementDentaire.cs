/*
 * Declares a lookup entry with an int Id and a string Description, exposed to COM under its own
 * fixed GUID.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("9CF8D254-27FF-46F9-A035-1B0C7D49AC74")]
    [ComVisible(true)]
    public interface IRaisonTraitementDentaire
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
