using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de date férié
    /// </summary>
    [DataContractAttribute(Name = "TypeFerieRamq")]
    public class TypeFerieRamq
    {
        /// <summary>
        /// code type férié
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// description type férié
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
