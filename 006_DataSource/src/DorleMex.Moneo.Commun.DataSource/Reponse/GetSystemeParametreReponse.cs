/*
 * System parameters read from four JSON keys. Three of them are the keys GetStatutSystemeReponse
 * also maps: validations, versions and disponibilite. The fourth is fonctionsPermise, an array of
 * FonctionPermise. A key absent from the JSON leaves its property null.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetSystemeParametreReponse
    {
        [JsonProperty(PropertyName = "validations")]
        public ValidationVersion Validations { get; set; }
        [JsonProperty(PropertyName = "versions")]
        public VersionApplication[] Versions { get; set; }
        [JsonProperty(PropertyName = "fonctionsPermise")]
        public FonctionPermise[] FonctionsPermise { get; set; }
        [JsonProperty(PropertyName = "disponibilite")]
        public DisponibiliteSysteme Disponibilite { get; set; }
    }
}
