using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat du traitement associés lié à une transaction de modification.
    /// </summary>
    [DataContract(Name = "resultatTraitementModificationInscription")]
    public class ResultatTraitementModificationInscription
    {
        /// <summary>
        /// Le code de la transaction effectué.
        /// </summary>
        [DataMember(Name = "typeTransaction", IsRequired = true)]
        [JsonProperty(PropertyName = "typeTransaction")]
        public string TypeTransaction { get; set; }

        /// <summary>
        /// L'indicateur de succès de la transaction.
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        /// <summary>
        /// Les messages liés au traitement de la transaction.
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesTraitement")]
        public List<MessageTraitementModificationInscription> MessagesTraitement { get; set; }
    }
}
