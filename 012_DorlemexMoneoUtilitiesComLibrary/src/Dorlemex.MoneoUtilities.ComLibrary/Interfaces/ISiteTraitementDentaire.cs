/*
 * Declares a lookup entry with an int Id and a string Description, the same shape as
 * IRaisonTraitementDentaire.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("62983AD5-8FA9-4975-9BAA-2048B77906C4")]
    [ComVisible(true)]
    public interface ISiteTraitementDentaire
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
