/*
 * Counts for one named component as JSON: the number of instances expected and the number seen,
 * each 0 when absent from the input.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class Composante
    {
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "nombreInstanceAttendue")]
        public int NombreInstanceAttendue { get; set; }

        [JsonProperty(PropertyName = "nombreInstance")]
        public int NombreInstance { get; set; }
    }
}
