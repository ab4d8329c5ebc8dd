/*
 * Holds the status string and nullable paid total that FactureManuelle carries under
 * "recevabilite".
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class FactureManuelleRecevabilite
    {
        [JsonProperty(PropertyName = "montantTotalPaye")]
        public int? MontantTotalPaye { get; set; }

        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }
    }
}
