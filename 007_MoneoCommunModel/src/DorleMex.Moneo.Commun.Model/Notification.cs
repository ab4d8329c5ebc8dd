/*
 * Carries a notification: an active flag, a creation stamp, a severity, a source, and paired
 * English and French texts for the normal and the urgent message.
 */
using System;
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;

namespace DorleMex.Moneo.Commun.Model
{
    public class Notification
    {
        [JsonProperty(PropertyName = "estActif")]
        public Boolean EstActif { get; set; }

        /// <summary>
        /// Uses DateFormatConverter with the date-only pattern yyyy-MM-dd, like the other date
        /// fields in this model.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureCreation")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateHeureCreation { get; set; }

        [JsonProperty(PropertyName = "messageEn")]
        public string MessageEn { get; set; }

        [JsonProperty(PropertyName = "messageFr")]
        public string MessageFr { get; set; }

        /// <summary>
        /// Severity is read and written through EnumConverter.
        /// </summary>
        [JsonProperty(PropertyName = "severite")]
        [JsonConverter(typeof(JsonUtils.EnumConverter))]
        public SeveriteEnumeration Severite { get; set; }

        [JsonProperty(PropertyName = "messageUrgenceEn")]
        public string MessageUrgenceEn { get; set; }

        [JsonProperty(PropertyName = "messageUrgenceFr")]
        public string MessageUrgenceFr { get; set; }

        [JsonProperty(PropertyName = "sourceMessage")]
        public string SourceMessage { get; set; }
    }
}
