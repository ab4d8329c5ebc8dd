/*
 * Has the same string Id and Description shape as IStatutRecevabiliteLigneFacture, but under a
 * separate GUID.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("B2F5CEE1-0DB6-49BD-BF50-126CF5EE63C0")]
    [ComVisible(true)]
    public interface IStatutRecevabiliteFacture
    {
        string Id { get; set; }
        string Description { get; set; }
    }
}
