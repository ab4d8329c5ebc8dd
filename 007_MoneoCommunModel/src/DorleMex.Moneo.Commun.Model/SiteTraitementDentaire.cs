using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Dental treatment site. Id and Code are separate integers sent under "id" and "code". Only Id
    /// and Description carry data-member names.
    /// </summary>
    public class SiteTraitementDentaire
    {
        /// <summary>
        /// Obtient ou définit le code d'identification du site pour le traitement dentaire.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Obtient ou définit le code d'identification du site pour le traitement dentaire.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description du site pour le traitement dentaire.
        /// </summary>
        [DataMember(Name = "description", IsRequired = true)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
