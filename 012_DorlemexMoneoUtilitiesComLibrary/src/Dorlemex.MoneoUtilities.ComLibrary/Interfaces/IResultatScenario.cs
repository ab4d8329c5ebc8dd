/*
 * Declares three string fields, MonTantTotal included, and unlike most Resultat interfaces here it
 * has no ResultatErreur.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("A5C687EF-0985-4C09-B23A-6F33DAC9C9DE")]
    [ComVisible(true)]
    public interface IResultatScenario
    {
        string IdScenario { get; set; }
        string Statut { get; set; }
        string MonTantTotal { get; set; }
    }
}
