using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de frais de séjour
    /// </summary>
    [DataContractAttribute(Name = "TypeFraisSejour")]
    public class TypeFraisSejour
    {
        /// <summary>
        /// identifant type frais de séjour
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// description type frais de séjour
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
