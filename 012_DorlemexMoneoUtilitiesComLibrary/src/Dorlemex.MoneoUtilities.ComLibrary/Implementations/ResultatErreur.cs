/*
 * Carries an error result: a status string, a MessageErreur and an untyped data payload. All three
 * are optional, so any of them can be null after deserialization.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("41097323-26BF-43CD-8787-EDD6E6263F0A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatErreur")]
    public class ResultatErreur : IResultatErreur
    {
        [DataMember(Name = "status", IsRequired = false)]
        public string Status { get; set; }
        /// <summary>
        /// The wire name is "message", while the property is MessageErreur.
        /// </summary>
        [DataMember(Name = "message", IsRequired = false)]
        public MessageErreur MessageErreur { get; set; }
        /// <summary>
        /// Typed as object, so what this holds at run time depends on what the serializer can
        /// resolve.
        /// </summary>
        [DataMember(Name = "data", IsRequired = false)]
        public object Data { get; set; }
    }
}
