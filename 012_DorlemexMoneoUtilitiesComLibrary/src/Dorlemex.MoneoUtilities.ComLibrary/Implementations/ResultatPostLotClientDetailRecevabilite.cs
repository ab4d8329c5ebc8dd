/*
 * The admissibility detail of the requested batches, plus a notification. It inherits the error
 * and HTTP status of ResultatMoneo and offers a count and an indexer so COM callers can walk the
 * batches.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Détail de la recevabilité des lots demandés.
    /// </summary>
    [Guid("B47CCDF8-3FA5-4A71-9471-4C2FDE349504")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostLotClientDetailRecevabilite")]
    public class ResultatPostLotClientDetailRecevabilite : ResultatMoneo, IResultatPostLotClientDetailRecevabilite
    {
        [DataMember(Name = "lots", IsRequired = false)]
        public LotClientDetailRecevabilite[] LotClientDetailRecevabilites { get; set; }

        [DataMember(Name = "notification", IsRequired = false)]
        public Notification Notification { get; set; }

        /// <summary>
        /// Returns 0 when the "lots" array is null, for example when it is absent from the
        /// response.
        /// </summary>
        public int Count
        {
            get { return LotClientDetailRecevabilites == null ? 0 : LotClientDetailRecevabilites.Count(); }
        }

        /// <summary>
        /// The index is zero-based and unchecked. The setter replaces an entry in place and throws
        /// if the array is null.
        /// </summary>
        public LotClientDetailRecevabilite this[int index]
        {
            get { return LotClientDetailRecevabilites[index]; }
            set { LotClientDetailRecevabilites[index] = value; }
        }
    }
}
