/*
 * Describes a professional with an internal id, an optional external id and names, a licence and a
 * medical specialty; the id, licence and specialty are marked required.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{

    [DataContract(Name = "Professionnel")]
    public class Professionnel
    {
        #region Proprietes

        /// <summary>
        /// Non-nullable int, so an unset id is sent as 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [DataMember(Name = "idExterne", IsRequired = false)]
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "nomComplet", IsRequired = false)]
        [JsonProperty(PropertyName = "nomComplet")]
        public string NomComplet { get; set; }

        [DataMember(Name = "licence", IsRequired = true)]
        [JsonProperty(PropertyName = "licence")]
        public string Licence { get; set; }


        /// <summary>
        /// Nested SpecialiteMedicale object, which itself requires an id and a code, so a complete
        /// professional carries both.
        /// </summary>
        [DataMember(Name = "specialiteMedicale", IsRequired = true)]
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        #endregion proprietes
    }
}
