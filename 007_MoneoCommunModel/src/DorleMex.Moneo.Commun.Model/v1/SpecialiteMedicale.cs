/*
 * Medical specialty reference with a required id and code and an optional description, used nested
 * inside Professionnel.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "SpecialiteMedicale")]
    public class SpecialiteMedicale
    {
        #region Proprietes

        /// <summary>
        /// Non-nullable id, so it is 0 when unset.
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        #endregion
    }
}
