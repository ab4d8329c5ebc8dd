/*
 * Explanatory message tied to a remuneration mode and an agreement number; Code maps to the JSON
 * key "id".
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class MessageExplicatifMOD
    {
        [JsonProperty(PropertyName = "id")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "texte")]
        public string Texte { get; set; }
        [JsonProperty(PropertyName = "modeRemuneration")]
        public string ModeRemuneration { get; set; }

        [JsonProperty(PropertyName = "numeroEntente")]
        public int NumeroEntente { get; set; }
        /// <summary>
        /// It has no JsonProperty, so its JSON key is NumeroLigne as written.
        /// </summary>
        public int NumeroLigne { get; set; }

    }
}
