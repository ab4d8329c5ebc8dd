/*
 * Pairs an application name with its version string, both kept as plain text in JSON.
 */
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class VersionApplication
    {
        [JsonProperty(PropertyName = "application")]
        public string Application { get; set; }

        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }
    }
}
