/*
 * Names a consumed medication by two JSON strings: which kind of identifier is used, and the
 * identifier itself.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Medicament
    {
        [JsonProperty(PropertyName = "typeIdentifiantMedicamentConsomme")]
        public string TypeIdentifiantMedicamentConsomme { get; set; }

        [JsonProperty(PropertyName = "medicamentConsomme")]
        public string MedicamentConsomme { get; set; }
    }
}
