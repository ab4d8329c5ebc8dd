using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat de la suppression d'une inscription.
    /// </summary>
    [DataContract(Name = "resultatSuppressionInscription")]
    public class ResultatSuppressionInscription
    {
        /// <summary>
        /// L'indicateur de succès de la suppression.
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        /// <summary>
        /// Les messages liés au traitement de la suppression.
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesTraitement")]
        public List<MessageTraitementInscription> MessagesTraitement { get; set; }
    }
}
