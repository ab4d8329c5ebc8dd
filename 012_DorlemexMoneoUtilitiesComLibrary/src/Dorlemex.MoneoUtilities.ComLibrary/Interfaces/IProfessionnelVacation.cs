/*
 * Holds three strings tied to a Licence, with no nested objects or collections, so each member
 * marshals to COM as a plain string.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("8FEE922A-0C97-4755-8739-14B48C837A6A")]
    [ComVisible(true)]
    public interface IProfessionnelVacation
    {
        string Licence { get; set; }
        string TypeCompteProfessionnel { get; set; }
        string StrNumeroCompteAdministratif { get; set; }
    }
}
