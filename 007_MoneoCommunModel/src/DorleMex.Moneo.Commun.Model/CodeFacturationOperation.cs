/*
 * Adds an Operation enumeration value to a billing code, read and written through EnumConverter as
 * "operation".
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class CodeFacturationOperation : CodeFacturation
    {
        [JsonProperty(PropertyName = "operation")]
        [JsonConverter(typeof(EnumConverter))]
        public OperationEnumeration Operation { get; set; }
    }
}
