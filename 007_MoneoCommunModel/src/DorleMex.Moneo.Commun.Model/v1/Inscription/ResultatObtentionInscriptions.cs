using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat de l'obtention des personnes déjà pris en charge ou à
    /// pour qui le médecin a formulé auparavant une demande de prise en charge.
    /// </summary>
    [DataContract(Name = "resultatObtentionInscriptions")]
    public class ResultatObtentionInscriptions
    {
        /// <summary>
        /// L'indicateur de succès de la demande.
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        /// <summary>
        /// Les inscriptions pour le médecin responsable.
        /// </summary>
        [DataMember(Name = "patientsRamq", IsRequired = false)]
        [JsonProperty(PropertyName = "patientsRamq")]
        public List<PatientInscription> PatientsRamq { get; set; }

        /// <summary>
        /// Les messages liés au traitement de la demande.
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesTraitement")]
        public List<MessageTraitementInscription> MessagesTraitement { get; set; }
    }
}
