using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Le résultat de l'obtention de l'information d'inscription pour un patient.
    /// </summary>
    [DataContract(Name = "resultatObtenirInformationInscriptionPatient")]
    public class ResultatObtenirInformationInscriptionPatient
    {
        /// <summary>
        /// Les informations d'inscriptions obtenues pour le patient.
        /// </summary>
        [DataMember(Name = "informationsInscription", IsRequired = false)]
        [JsonProperty(PropertyName = "informationsInscription")]
        public List<InformationInscription> InformationsInscription { get; set; }

        /// <summary>
        /// Les informations associées au professionnel de la santé (chef de file) délégué pour la prise en charge du patient.
        /// </summary>
        [DataMember(Name = "informationProfessionnelDelegue", IsRequired = false)]
        [JsonProperty(PropertyName = "informationProfessionnelDelegue")]
        public InformationProfessionnelDelegue InformationProfessionnelDelegue { get; set; }

        /// <summary>
        /// Les messages liés au traitement de l'inscription.
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        [JsonProperty(PropertyName = "messagesTraitement")]
        public List<MessageTraitementInscription> MessagesTraitement { get; set; }
    }
}
