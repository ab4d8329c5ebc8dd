using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de frais de transport
    /// </summary>
    [DataContractAttribute(Name = "TypeFraisTransport")]
    public class TypeFraisTransport
    {
        /// <summary>
        /// identifiant frais de transport
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// description type frais de transport
        /// </summary>

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
