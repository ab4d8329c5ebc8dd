/*
 * Groups a period's hospitalisation data into three lists: supercodes of operations, billing codes
 * and hospitalisation days. Each list stays null when absent from the JSON.
 */
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class Periode
    {

        [JsonProperty(PropertyName = "supercodes")]
        public List<SupercodeOperation> Supercodes { get; set; }

        [JsonProperty(PropertyName = "codesFacturation")]
        public List<CodeFacturationHospitalisation> CodesFacturation { get; set; }

        [JsonProperty(PropertyName = "journees")]
        public List<JourneeHospitalisation> Journees { get; set; }
    }
}
