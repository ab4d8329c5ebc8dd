/*
 * Pairs a TypeFraisTransport with an int amount; montant is optional for DataContractSerializer,
 * and when it is absent the amount stays 0.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "FraisTransport")]
    public class FraisTransport
    {
        [DataMember(Name = "type", IsRequired = true), JsonProperty(PropertyName = "type")]
        public TypeFraisTransport Type { get; set; }

        [DataMember(Name = "montant", IsRequired = false), JsonProperty(PropertyName = "montant")]
        public int Montant { get; set; }
    }
}
