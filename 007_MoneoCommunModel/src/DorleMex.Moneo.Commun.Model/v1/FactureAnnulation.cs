/*
 * Carries a reduced set of Facture's identifying fields under the same lowercase names, for
 * DataContractSerializer and Json.NET. Here numeroFactureRamq is a required long rather than
 * long?, so a new instance holds 0 and DataContractSerializer rejects input that omits it.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1 {
    [DataContract(Name = "FactureAnnulation")]
    public class FactureAnnulation {
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public  int Id { get; set; }
        [DataMember(Name = "idRevision", IsRequired = true)]
        [JsonProperty(PropertyName = "idRevision")]
        public  int IdRevision { get; set; }
        [DataMember(Name = "numeroFactureRamq", IsRequired = true)]
        [JsonProperty(PropertyName = "numeroFactureRamq")]
        public  long NumeroFactureRamq { get; set; }
        [DataMember(Name = "jetonCommunication", IsRequired = false)]
        [JsonProperty(PropertyName = "jetonCommunication")]
        public long? JetonCommunication { get; set; }
        [DataMember(Name = "professionnel", IsRequired = true)]
        [JsonProperty(PropertyName = "professionnel")]
        public  Professionnel Professionnel { get; set; }
    }
}
