/*
 * Carries the presences returned by a transaction as a data contract built on ResultatMoneo, with
 * a count and an indexer so COM clients can walk the array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("EBF10BE4-C72A-4A74-99ED-BB431BD435AE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PresencesResponse")]
    public class PresencesResponse : ResultatMoneo, IPresences
    {
        #region Membres de IPresences

        /// <summary>
        ///     Liste des présences retournées par la transaction
        /// </summary>
        [DataMember(Name = "presences", IsRequired = true)]
        public Presence[] Presences { get; set; }

        public int Count
        {
            // Throws while Presences is still null, as the constructor leaves it unset.
            get { return Presences.Count(); }
        }

        public Presence this[int index]
        {
            get { return Presences[index]; }
            // Replaces in place; the array cannot grow, so an index outside 0 to Count - 1 throws.
            set { Presences[index] = value; }
        }

        #endregion

        #region Constructeurs

        public PresencesResponse()
        {
        }

        #endregion
    }
}
