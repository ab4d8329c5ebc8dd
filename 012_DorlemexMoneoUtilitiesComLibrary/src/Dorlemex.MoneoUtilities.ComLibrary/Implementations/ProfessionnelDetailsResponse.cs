/*
 * Wraps the array of ProfessionnelDetail returned by a request and adds ResultatMoneo's shared
 * result members, letting COM callers read it through a count and an indexer instead of the raw
 * array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.Serialization;


namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    public class ProfessionnelDetailsResponse : ResultatMoneo, IProfessionnelDetails
    {
        [DataMember(Name = "professionnelDetails", IsRequired = true)]
        public ProfessionnelDetail[] ProfessionnelDetails { get; set; }
        public int Count
        {
            get
            {
                // Enumerable.Count throws ArgumentNullException if the array was never set.
                return ProfessionnelDetails.Count();
            }
        }

        public ProfessionnelDetail this[int index]
        {
            get
            {
                // Indexes the array directly; an index outside 0..Count-1 throws
                // IndexOutOfRangeException.
                return ProfessionnelDetails[index];
            }
            set
            {
                // Replaces the element in the existing array, so the change shows through every
                // reference to that array.
                ProfessionnelDetails[index] = value;
            }
        }
    }
}
