/*
 * Admissibility message: an integer code, optional text and an integer action code, keyed in JSON
 * by camel-case names.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    public class MessageExplicatifRecevabilite
    {
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
        [DataMember(Name = "texte", IsRequired = false)]
        [JsonProperty(PropertyName = "texte")]
        public string Texte { get; set; }
        /// <summary>
        /// Because this is an int, it reads as 0 when the key is absent.
        /// </summary>
        [DataMember(Name = "codeAction", IsRequired = false)]
        [JsonProperty(PropertyName = "codeAction")]
        public int CodeAction { get; set; }
    }
}
