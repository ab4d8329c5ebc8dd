using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Raison du traitement dentaire.
    /// </summary>
    public class RaisonTraitementDentaire
    {
        /// <summary>
        /// Obtient ou définit le code d'identification de la raison pour le traitement.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description de la raison pour le traitement dentaire.
        /// </summary>
        [DataMember(Name = "description", IsRequired = true)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
