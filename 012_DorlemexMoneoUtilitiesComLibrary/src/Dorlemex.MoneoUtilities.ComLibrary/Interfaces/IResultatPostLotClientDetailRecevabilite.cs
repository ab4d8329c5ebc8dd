/*
 * Holds an array of LotClientDetailRecevabilite plus a Notification. Count and a settable indexer
 * give COM clients element access without handling the array directly.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("9DBBB24F-7141-4A08-B253-CC60EEB59613")]
    [ComVisible(true)]
    public interface IResultatPostLotClientDetailRecevabilite
    {
        LotClientDetailRecevabilite[] LotClientDetailRecevabilites { get; set; }
        Notification Notification { get; set; }
        int Count { get; }

        LotClientDetailRecevabilite this[int index] { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
