/*
 * Carries a scenario result (id, status, total amount) used as an event payload, with every value
 * kept as a string and named for JSON by Newtonsoft attributes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("82DE4851-2713-4001-A407-EFF728835B2B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "resultatScenario")]
    public class ResultatScenario : ComLibrary.Interfaces.IResultatScenario
    {
        [Newtonsoft.Json.JsonProperty("idScenario")]
        public string IdScenario { get; set; }
        [Newtonsoft.Json.JsonProperty("statut")]
        public string Statut { get; set; }
        [Newtonsoft.Json.JsonProperty("monTantTotal")]
        public string MonTantTotal { get; set; }
    }
}
