/*
 * Carries only a supplementary patient's nam, under the key "nam" for both the data contract and
 * JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "PatientSupplementaire")]
    public class PatientSupplementaire
    {

        [DataMember(Name = "nam", IsRequired = false)]
        [JsonProperty(PropertyName = "nam")]
        public string Nam { get; set; }
    }
}
