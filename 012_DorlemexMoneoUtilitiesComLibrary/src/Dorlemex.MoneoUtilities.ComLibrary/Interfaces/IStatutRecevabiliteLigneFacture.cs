/*
 * Mirrors IStatutRecevabiliteFacture with its own GUID, so COM clients treat the two as distinct
 * interfaces.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("F0EEC1B0-BED4-42AF-8A4A-D7774BDDC571")]
    [ComVisible(true)]
    public interface IStatutRecevabiliteLigneFacture
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
