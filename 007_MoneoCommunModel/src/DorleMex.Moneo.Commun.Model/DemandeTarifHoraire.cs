/*
 * Plain JSON object for an hourly-rate request result. Each property maps to a camelCase JSON
 * name. MontantTotalPaye is nullable, so a missing amount stays distinct from 0.
 * DateHeureEnvoiRamq stays a raw string and is never parsed into a date.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class DemandeTarifHoraire
    {
        [JsonProperty(PropertyName = "numeroControleExterne")]
        public int NumeroControleExterne { get; set; }

        [JsonProperty(PropertyName = "numeroAttestation")]
        public int NumeroAttestation { get; set; }

        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }

        [JsonProperty(PropertyName = "messagesExplicatifs")]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }

        [JsonProperty(PropertyName = "montantTotalPaye")]
        public int? MontantTotalPaye { get; set; }

        [JsonProperty(PropertyName = "dateHeureEnvoiRamq")]
        public string DateHeureEnvoiRamq { get; set; }
    }
}
