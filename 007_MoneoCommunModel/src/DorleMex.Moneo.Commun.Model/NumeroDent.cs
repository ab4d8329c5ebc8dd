/*
 * Pairs a tooth number with its name; both are marked required as data members and keyed "numero"
 * and "nom" in JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class NumeroDent
    {
        [DataMember(Name = "numero", IsRequired = true)]
        [JsonProperty(PropertyName = "numero")]
        public int Numero { get; set; }

        [DataMember(Name = "nom", IsRequired = true)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }
    }
}
