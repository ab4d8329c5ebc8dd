/*
 * Maps one FonctionPermise record from JSON: an integer id plus three strings for the function,
 * IdAgence and the rule type, under fixed camelCase names.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class FonctionPermise
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "fonction")]
        public string Fonction { get; set; }

        [JsonProperty(PropertyName = "idAgence")]
        public string IdAgence { get; set; }

        [JsonProperty(PropertyName = "typeRegle")]
        public string TypeRegle { get; set; }
    }
}
