using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Statut du controle de recevabilite.
    /// </summary>
    [DataContract(Name = "StatutRecevabilite")]
    public class StatutRecevabilite 
    {
        /// <summary>
        /// Obtient ou définit le code d'un statut de recevabilite.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description d'un statut de recevabilite.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
