/*
 * System status read from three JSON keys: validation version data, the application versions and
 * system availability. GetSystemeParametreReponse maps the same three keys and adds
 * fonctionsPermise.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetStatutSystemeReponse
    {
        [JsonProperty(PropertyName = "validations")]
        public ValidationVersion Validations { get; set; }
        [JsonProperty(PropertyName = "versions")]
        public VersionApplication[] Versions { get; set; }
        [JsonProperty(PropertyName = "disponibilite")]
        public DisponibiliteSysteme Disponibilite { get; set; }
    }
}
