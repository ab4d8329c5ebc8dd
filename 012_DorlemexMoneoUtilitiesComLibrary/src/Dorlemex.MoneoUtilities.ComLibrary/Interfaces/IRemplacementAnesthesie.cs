/*
 * Date and Heure both travel as strings, so their format is left to the implementation and its
 * callers.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("6612ABE5-5C73-4AC0-8AEF-45E043C8A7E4")]
    [ComVisible(true)]
    public interface IRemplacementAnesthesie
    {
        string Date { get; set; }
        string Heure { get; set; }
    }
}
