/*
 * Describes an age range, in the unit named by TypeUnite, that is valid between optional
 * effectivity dates.
 */
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using System;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class PeriodeAge
    {
        [JsonProperty(PropertyName = "typeUnite")]
        public string TypeUnite { get; set; }

        /// <summary>
        /// The bounds are non-nullable ints, so a key missing from the JSON leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "ageLimiteInferieur")]
        public int AgeLimiteInferieur { get; set; }

        [JsonProperty(PropertyName = "ageLimiteSuperieur")]
        public int AgeLimiteSuperieur { get; set; }

        /// <summary>
        /// Both dates use DateFormatConverter with the pattern yyyy-MM-dd.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }
    }
}
