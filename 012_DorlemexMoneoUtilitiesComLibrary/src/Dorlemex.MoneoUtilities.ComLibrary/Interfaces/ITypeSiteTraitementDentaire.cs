/*
 * Declares an int Id and a string Description, the same shape as ISiteTraitementDentaire under a
 * separate GUID.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("23142A16-4049-4C75-BF49-E8A3F50D51CF")]
    [ComVisible(true)]
    public interface ITypeSiteTraitementDentaire
    {
        int Id { get; set; }
        string Description { get; set; }
    }
}
