/*
 * Wraps one request: a request type marked required plus an optional v1.Facture invoice and an
 * optional travel-expense claim, each under its own lower camel-case name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "Demande")]
    public class Demande
    {
        [DataMember(Name = "typeDemande", IsRequired = true)]
        [JsonProperty(PropertyName = "typeDemande")]
        public string TypeDemande { get; set; }

        [DataMember(Name = "facture", IsRequired = false)]
        [JsonProperty(PropertyName = "facture")]
        public v1.Facture Facture { get; set; }

        [DataMember(Name = "fraisDeplacement", IsRequired = false)]
        [JsonProperty(PropertyName = "fraisDeplacement")]
        public FraisDeplacement FraisDeplacement { get; set; }
    }
}
