/*
 * Report execution request made of a report Code, an output format string and a list of
 * parameters. Each ValeurParametre maps to the JSON keys nom, type and valeur. Valeur is always a
 * string, whatever Type names.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostExecuterRapportRequete
    {
        public string Code { get; set; }
        public string FormatSortie { get; set; }
        public ValeurParametre[] Parametres { get; set; }
    }

    public class ValeurParametre
    {
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "valeur")]
        public string Valeur { get; set; }
    }
}
