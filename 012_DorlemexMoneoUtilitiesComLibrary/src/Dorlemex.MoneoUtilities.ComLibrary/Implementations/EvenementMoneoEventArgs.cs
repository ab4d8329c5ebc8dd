/*
 * Describes one event by name, source, agency id and operation with a ResultatScenario payload,
 * named for JSON through Newtonsoft attributes instead of DataMember.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("B90AD68A-03D8-4FB0-A652-90A2A435FD7C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "evenementMoneoEventArgs")]
    public class EvenementMoneoEventArgs : IEvenementMoneoEventArgs
    {
        [Newtonsoft.Json.JsonProperty("nom")]
        public string Nom { get; set; }

        [Newtonsoft.Json.JsonProperty("source")]
        public string Source { get; set; }

        [Newtonsoft.Json.JsonProperty("idAgence")]
        public string IdAgence { get; set; }

        [Newtonsoft.Json.JsonProperty("operation")]
        public string Operation { get; set; }

        [Newtonsoft.Json.JsonProperty("data")]
        public ResultatScenario Data { get; set; }

        /// <summary>
        /// Erreur is left out of JSON, so an error set here never reaches the serialized event and
        /// stays null after deserializing.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ErreurMoneo Erreur { get; set; }
    }
}
