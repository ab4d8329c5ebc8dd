using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Représente le type de siteTraitementDentaire
    /// </summary>
    public class TypeSiteTraitementDentaire
    {
        /// <summary>
        /// Identifiant type site traitement dentaire
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int TypeSite { get; set; }

        /// <summary>
        /// Code type site traitement dentaire
        /// </summary>
        [DataMember(Name = "code", IsRequired = false)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// Description du type de site traitement dentaire
        /// </summary>
        [DataMember(Name = "description", IsRequired = true)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Le sites de traitement dentaire
        /// </summary>
        [JsonProperty(PropertyName = "sites")]
        public List<SiteTraitementDentaire> Sites { get; set; }
    }
}
