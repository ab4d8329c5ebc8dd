/*
 * Processing message returned for a registration: an application code, a sequence number, a
 * severity code and the message text in French and in English, all marked required.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{	
	[DataContract (Name = "messageTraitementInscription")]
	public class MessageTraitementInscription
	{
        [DataMember(Name = "codeApplication", IsRequired = true)]
        [JsonProperty(PropertyName = "codeApplication")]
        public string CodeApplication { get; set; }

        /// <summary>
        /// Plain int, so it is 0 when never set; because it is required, DataContractSerializer
        /// expects it in any input it reads.
        /// </summary>
        [DataMember (Name="noSequentielMessage", IsRequired=true)]
        [JsonProperty(PropertyName = "noSequentielMessage")]
        public int NoSequentielMessage { get; set; }

        [DataMember(Name = "codeSeverite", IsRequired = true)]
        [JsonProperty(PropertyName = "codeSeverite")]
        public string CodeSeverite { get; set; }

        [DataMember(Name = "texteMessageFrancais", IsRequired = true)]
        [JsonProperty(PropertyName = "texteMessageFrancais")]
        public string TexteMessageFrancais { get; set; }

        [DataMember(Name = "texteMessageAnglais", IsRequired = true)]
        [JsonProperty(PropertyName = "texteMessageAnglais")]
        public string TexteMessageAnglais { get; set; }
	}
}
