/*
 * Request body for changing a registration, carrying the submitted patient, an optional second
 * patient snapshot under patientMoneo, and optional answers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Shares the contract name inscription with the Inscription class, so both produce the same
    /// root name in data-contract XML.
    /// </summary>
    [DataContract(Name = "inscription")]
    public class InscriptionModification
    {
        [DataMember(Name = "patient", IsRequired = true)]
        [JsonProperty(PropertyName = "patient")]
        public Patient Patient { get; set; }

        [DataMember(Name = "patientMoneo", IsRequired = false)]
        [JsonProperty(PropertyName = "patientMoneo")]
        public Patient PatientMoneo { get; set; }

        [DataMember(Name = "questions", IsRequired = false)]
        [JsonProperty(PropertyName = "questions")]
        public List<QuestionInscription> Questions { get; set; }
    }
}
