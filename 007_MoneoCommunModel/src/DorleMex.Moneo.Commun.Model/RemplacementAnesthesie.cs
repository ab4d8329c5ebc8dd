using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Anesthesia replacement moment. Date and time are separate fields, and Heure is kept as
    /// unparsed text that may be null.
    /// </summary>
    public class RemplacementAnesthesie
    {
        /// <summary>
        /// Obtient ou définit la date de remplacement de l’anesthésie.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// Obtient ou définit l’heure de remplacement de l’anesthésie (Structure: HH:mm:ss).
        /// </summary>
        [JsonProperty(PropertyName = "heure")]
        public string Heure { get; set; }
    }
}
