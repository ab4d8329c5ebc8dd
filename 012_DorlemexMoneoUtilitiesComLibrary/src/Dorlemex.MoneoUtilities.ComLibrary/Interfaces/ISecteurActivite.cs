/*
 * Declares a string Id and Description pair, unlike the int Id used by ISiteTraitementDentaire.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("70767B16-7083-411C-B5AA-13047AD003C6")]
    [ComVisible(true)]
    public interface ISecteurActivite
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
