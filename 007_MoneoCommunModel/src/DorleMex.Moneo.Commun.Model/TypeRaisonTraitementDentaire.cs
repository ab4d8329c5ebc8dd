using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de raison de traitement dentaire
    /// </summary>
    public class TypeRaisonTraitementDentaire
    {
        /// <summary>
        /// Identifiant type raison traitement dentaire
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int TypeRaison { get; set; }

        /// <summary>
        /// Description type raison traitement dentaire
        /// </summary>
        [DataMember(Name = "description", IsRequired = true)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// raison traitement dentaire
        /// </summary>
        [DataMember(Name = "raisons", IsRequired = false)]
        [JsonProperty(PropertyName = "raisons")]
        public List<RaisonTraitementDentaire> Raisons { get; set; }
    }
}
