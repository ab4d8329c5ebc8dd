/*
 * Identifies a department by external id, code and description, all optional strings under
 * matching lower camel-case JSON and data-member names.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Departement
    {
        [DataMember(Name = "idExterne", IsRequired = false)]
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [DataMember(Name = "code", IsRequired = false)]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
