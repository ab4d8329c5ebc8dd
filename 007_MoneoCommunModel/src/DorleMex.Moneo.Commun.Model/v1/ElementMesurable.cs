/*
 * Describes a measurable element as a required integer Code and Valeur plus optional Id, Nom and
 * UniteMesure, exchanged under camelCase names through data contract and Json.NET attributes.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "ElementMesurable")]
    public class ElementMesurable
    {
        [JsonProperty(PropertyName = "code")]
        [DataMember(Name = "code", IsRequired = true)]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "valeur")]
        [DataMember(Name = "valeur", IsRequired = true)]
        public int Valeur { get; set; }

        /// <summary>
        /// Being an int, an absent id reads as 0, which cannot be told apart from an explicit 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "nom")]
        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "uniteMesure")]
        [DataMember(Name = "uniteMesure", IsRequired = false)]
        public string UniteMesure { get; set; }
    }
}
