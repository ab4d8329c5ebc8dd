/*
 * Maps a status result for an invoice from JSON: a status string, a list of MessageExplicatif and
 * nullable amounts and numbers, where null means the field was absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class FactureRecevabilite
    {
        /// <summary>
        /// A long, like NumeroFactureRamq in FraisDeplacement, so it holds values beyond the int
        /// range.
        /// </summary>
        [JsonProperty(PropertyName = "numeroFactureRamq")]
        public long? NumeroFactureRamq { get; set; }

        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        [JsonProperty(PropertyName = "messagesExplicatifs")]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }

        [JsonProperty(PropertyName = "montantTotalPaye")]
        public int? MontantTotalPaye { get; set; }

        [JsonProperty(PropertyName = "montantTotalPreliminaire")]
        public int? MontantTotalPreliminaire { get; set; }

        [JsonProperty(PropertyName = "numeroAttestation")]
        public int? NumeroAttestation { get; set; }
    }
}
