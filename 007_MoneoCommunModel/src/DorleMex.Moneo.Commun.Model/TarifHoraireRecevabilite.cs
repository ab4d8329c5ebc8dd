/*
 * JSON shape of an hourly-rate admissibility result. It is keyed by control and attestation
 * numbers and carries a status string and explanatory messages. MontantTotalPaye is nullable, so
 * an absent amount differs from 0.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class TarifHoraireRecevabilite
    {
        [JsonProperty(PropertyName = "numeroControleExterne")]
        public int NumeroControleExterne { get; set; }

        [JsonProperty(PropertyName = "numeroAttestation")]
        public int NumeroAttestation { get; set; }

        [JsonProperty(PropertyName = "statut")]
        public string Statut { get; set; }

        [JsonProperty(PropertyName = "messagesExplicatifs")]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }

        [JsonProperty(PropertyName = "montantTotalPaye")]
        public int? MontantTotalPaye { get; set; }
    }
}
