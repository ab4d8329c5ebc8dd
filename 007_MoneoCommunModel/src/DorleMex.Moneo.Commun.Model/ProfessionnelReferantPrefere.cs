using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Pairs a professional with a preferred referring professional. Id is null when not supplied,
    /// and both references are null unless set.
    /// </summary>
    public class ProfessionnelReferantPrefere
    {
        /// <summary>
        /// Obtient ou définit l'ID.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        /// <summary>
        /// Obtient ou définit le professionnel.
        /// </summary>
        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        /// <summary>
        /// Obtient ou définit le professionnel référant.
        /// </summary>
        [JsonProperty(PropertyName = "professionnelReferant")]
        public ProfessionnelReferant ProfessionnelReferant { get; set; }
    }
}
