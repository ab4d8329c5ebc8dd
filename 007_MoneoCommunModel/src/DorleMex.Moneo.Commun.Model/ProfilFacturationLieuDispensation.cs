using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Links a place of dispensation to a billing profile for a client. Both references stay null
    /// unless set, so callers must check them before following them.
    /// </summary>
    public class ProfilFacturationLieuDispensation
    {
        /// <summary>
        /// Obtient ou définit l'ID externe associé au prélèvement.
        /// </summary>
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        /// <summary>
        /// Obtient ou définit l'ID client.
        /// </summary>
        [JsonProperty(PropertyName = "idClient")]
        public string IdClient { get; set; }

        /// <summary>
        /// Obtient ou définit le lieu de dispensation.
        /// </summary>
        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        /// <summary>
        /// Obtient ou définit le profil de facturation.
        /// </summary>
        [JsonProperty(PropertyName = "profilFacturation")]
        public ProfilFacturation ProfilFacturation { get; set; }
    }
}
