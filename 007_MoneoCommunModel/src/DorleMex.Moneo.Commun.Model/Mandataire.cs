/*
 * Carries a mandataire's last and first names, mapped to the JSON keys "nom" and "prenom".
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Mandataire
    {
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }
    }
}
