/*
 * Pairs a named instance with its ResultatInstance, written to JSON as nom and resultat.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class Instance
    {
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "resultat")]
        public ResultatInstance Resultat { get; set; }
    }
}
