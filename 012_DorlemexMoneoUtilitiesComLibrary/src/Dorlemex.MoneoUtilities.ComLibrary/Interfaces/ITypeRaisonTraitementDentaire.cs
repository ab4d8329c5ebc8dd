/*
 * Declares an int Id and a string Description, matching IRaisonTraitementDentaire in shape but
 * under its own GUID.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("BFDF471C-9D32-4713-AFE0-1DB7569ABA63")]
    [ComVisible(true)]
    public interface ITypeRaisonTraitementDentaire
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
