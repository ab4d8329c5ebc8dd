/*
 * Holds a batch's status as exchanged in JSON: client and external ids, send time, cutoff date,
 * admissibility status with explanatory messages and per-line details, request type, invoice
 * number and preliminary total.
 */
using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class DemandeLot
    {
        [JsonProperty(PropertyName = "idClient")]
        public string IdClient { get; set; }

        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// No converter, so Json.NET's default date handling applies and the time of day is kept,
        /// while DateCoupure below is date-only "yyyy-MM-dd".
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureEnvoiRamq")]
        public DateTime? DateHeureEnvoiRamq { get; set; }

        [JsonProperty(PropertyName = "dateCoupure")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateCoupure { get; set; }

        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }

        [JsonProperty(PropertyName = "messagesExplicatifs")]
        public DemandeLotMessageExplicatif[] MessagesExplicatifs { get; set; }

        [JsonProperty(PropertyName = "lignes")]
        public DetailRecevabiliteLigne[] Lignes { get; set; }

        [JsonProperty(PropertyName = "typeDemande")]
        public string TypeDemande { get; set; }

        /// <summary>
        /// Nullable, so this invoice number and the preliminary total below stay null when the
        /// payload omits them.
        /// </summary>
        [JsonProperty(PropertyName = "numeroFactureRamq")]
        public long? NumeroFactureRamq { get; set; }

        [JsonProperty(PropertyName = "montantTotalPreliminaire")]
        public int? MontantTotalPreliminaire { get; set; }
    }
}
