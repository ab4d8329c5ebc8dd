using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    /// <summary>
    /// Un message de traitement lié à la modification d'une inscription.
    /// </summary>
    [DataContract(Name = "messageTraitementModificationInscription")]
    public class MessageTraitementModificationInscription
    {
        /// <summary>
        /// Le code de l'application à l'origine des messages.
        /// </summary>
        [DataMember(Name = "codeApplication", IsRequired = true)]
        [JsonProperty(PropertyName = "codeApplication")]
        public string CodeApplication { get; set; }

        /// <summary>
        /// Le numéro de séquence du message.
        /// </summary>
        [DataMember(Name = "noSequentielMessage", IsRequired = true)]
        [JsonProperty(PropertyName = "noSequentielMessage")]
        public int NoSequentielMessage { get; set; }

        /// <summary>
        /// Le code de sévérité du message.
        /// Valeurs :
        /// 0 - Message d'information
        /// 1 - Avertissement
        /// 2 - Erreur
        /// </summary>
        [DataMember(Name = "codeSeverite", IsRequired = true)]
        [JsonProperty(PropertyName = "codeSeverite")]
        public string CodeSeverite { get; set; }

        /// <summary>
        /// Le texte du message en français fourni par la plateforme
        /// ou, par défaut, le message en anglais.
        /// </summary>
        [DataMember(Name = "texteMessageFrancais", IsRequired = true)]
        [JsonProperty(PropertyName = "texteMessageFrancais")]
        public string TexteMessageFrancais { get; set; }
        
        /// <summary>
        /// Le texte du message en anglais fourni par la plateforme.
        /// </summary>
        [DataMember(Name = "texteMessageAnglais", IsRequired = true)]
        [JsonProperty(PropertyName = "texteMessageAnglais")]
        public string TexteMessageAnglais { get; set; }
    }
}
