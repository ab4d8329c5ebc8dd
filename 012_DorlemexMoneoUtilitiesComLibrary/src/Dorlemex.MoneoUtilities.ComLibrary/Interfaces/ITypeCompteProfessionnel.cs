/*
 * Declares a string Id and Description pair, while IProfilFacturationDetail uses a class with this
 * name as a property type.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("45907FF9-6FEA-47D2-B1E6-AD66F5ADEC01")]
    [ComVisible(true)]
    public interface ITypeCompteProfessionnel
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
