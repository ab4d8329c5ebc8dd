/*
 * Links an error message to the property it concerns. Unlike the other types, it is not marked
 * COM-visible.
 */
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [DataContract(Name = "ValidationError")]
    public class ValidationError
    {

        [DataMember(Name = "message", IsRequired = false)]
        public MessageErreur MessageErreur { get; set; }

        [DataMember(Name = "propriete", IsRequired = false)]
        public string Propriete { get; set; }

    }
}
