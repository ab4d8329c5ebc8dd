/*
 * Describes a billing code for data contract and Json.NET exchange: the integer Code is required,
 * while Description and the ElementsMesurable list are optional and stay null when absent, as
 * nothing initializes them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "CodeFacturation")]
    public class CodeFacturation
    {
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsMesurable")]
        public List<ElementMesurable> ElementsMesurable { get; set; }
    }
}
