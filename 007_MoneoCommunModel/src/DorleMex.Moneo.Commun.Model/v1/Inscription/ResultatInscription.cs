using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat de l'inscription d'un patient.
    /// </summary>
    [DataContract(Name = "resultatInscription")]
    public class ResultatInscription
    {
        /// <summary>
        /// L'indicateur de succès de l'inscription.
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        /// <summary>
        /// Les messages liés au traitement de l'inscription.
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesTraitement")]
        public List<MessageTraitementInscription> MessagesTraitement { get; set; }
    }
}
