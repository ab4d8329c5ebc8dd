/*
 * Cancellation counterpart of Demande, with an optional v1.FactureAnnulation and an optional
 * travel-expense cancellation; unlike Demande it has no request type.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "DemandeAnnulation")]
    public class DemandeAnnulation
    {
        [DataMember(Name = "facture", IsRequired = false)]
        [JsonProperty(PropertyName = "facture")]
        public v1.FactureAnnulation Facture { get; set; }

        [DataMember(Name = "fraisDeplacement", IsRequired = false)]
        [JsonProperty(PropertyName = "fraisDeplacement")]
        public FraisDeplacementAnnulation FraisDeplacement { get; set; }
    }
}
