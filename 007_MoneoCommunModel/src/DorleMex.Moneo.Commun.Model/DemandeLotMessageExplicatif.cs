/*
 * Adds a string code, sent as "code", to an inherited explanatory message.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class DemandeLotMessageExplicatif : MessageExplicatif
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
    }
}
