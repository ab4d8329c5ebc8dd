/*
 * Records a count of registrations with the period it covers, as start and end dates and as a year
 * and quarter. Every field is nullable, so keys absent from the JSON stay null.
 */
using System;
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class NombreInscriptions
    {
        /// <summary>
        /// Both dates go through DateFormatConverter with the pattern yyyy-MM-dd.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebut")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebut { get; set; }
        [JsonProperty(PropertyName = "dateFin")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFin { get; set; }

        [JsonProperty(PropertyName = "nombre")]
        public int? Nombre { get; set; }

        [JsonProperty(PropertyName = "annee")]
        public int? Annee { get; set; }
        [JsonProperty(PropertyName = "trimestre")]
        public int? Trimestre { get; set; }
    }
}
