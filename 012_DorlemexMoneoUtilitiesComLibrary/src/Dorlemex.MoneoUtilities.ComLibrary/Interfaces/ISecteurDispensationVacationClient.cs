/*
 * Declares a string Code and Description pair, keyed by Code rather than by an Id.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("F9854C90-6525-4E82-B806-58A813F25151")]
    [ComVisible(true)]
    public interface ISecteurDispensationVacationClient
    {
        string Code { get; set; }
        string Description { get; set; }
    }
}
