/*
 * Adds an agency id to the shared inspection settings.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur
{
    public class DossierMoneo : DossierEnquete
    {
        [JsonProperty(PropertyName = "idAgence")]
        public string IdAgence { get; set; }
    }
}
