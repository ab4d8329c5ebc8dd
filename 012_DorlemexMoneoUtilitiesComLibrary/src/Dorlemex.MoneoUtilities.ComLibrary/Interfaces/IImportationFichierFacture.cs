/*
 * Names an invoice file to import by its file path, together with a medical specialty code string.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("25A63A2B-DE97-4779-A996-7451B567FD50")]
    public interface IImportationFichierFacture
    {
        string CodeSpecialiteMedicale { get; set; }
        string FilePath { get; set; }
    }
}
