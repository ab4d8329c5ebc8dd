/*
 * Collects ProfessionnelNombreInscriptions entries in a private list that Add fills. Items, Count
 * and the indexer's getter all go through a fresh array copy, so each read costs a full copy. The
 * indexer's setter writes to the list itself.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("99B6BADD-ACB6-42A3-B63D-CE340D347D49")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelsNombreInscriptions")]
    public class ProfessionnelsNombreInscriptions : IProfessionnelsNombreInscriptions
    {
        public ProfessionnelsNombreInscriptions()
        {
            _items = new List<ProfessionnelNombreInscriptions>();
        }

        [DataMember(Name = "professionnelsNombreInscriptions", IsRequired = true)]
        public ProfessionnelNombreInscriptions[] Items { get { return _items.ToArray(); } }

        public int Count
        {
            // Copies the whole list into an array just to count it; for three items, that is a
            // three-element copy on every call.
            get { return Items.Count(); }
        }

        public ProfessionnelNombreInscriptions this[int index]
        {
            // Reads from a fresh copy, which is out-of-range safe only as far as array indexing
            // goes: a bad index throws IndexOutOfRangeException.
            get { return Items[index]; }
            // Writes to the list, not a copy, so the replacement persists; a bad index throws
            // ArgumentOutOfRangeException.
            set { _items[index] = value; }
        }
        private List<ProfessionnelNombreInscriptions> _items;

        public void Add(ProfessionnelNombreInscriptions item)
        {
            _items.Add(item);
        }
    }
}
