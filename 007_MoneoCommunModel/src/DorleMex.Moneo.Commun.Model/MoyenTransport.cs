/*
 * Describes a means of transport by an identifier and a description; under the data contract, "id"
 * is required and "description" may be absent.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "MoyenTransport")]
    public class MoyenTransport
    {
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
