/*
 * Models an explanatory message: a numeric code with optional text, a flag, effective date bounds,
 * a category, an invoice type, a medical specialty and a line number. Json.NET writes every
 * property under its JsonProperty name. Data contract serialization is opt-in under
 * [DataContract], so it carries only code, texte, arguments and numeroLigne.
 */
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using Newtonsoft.Json;
using System;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "MessageExplicatif")]
    public class MessageExplicatif
    {
        /// <summary>
        /// IsRequired makes data contract deserialization fail when "code" is absent; the other
        /// members may be missing.
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }
        [DataMember(Name = "texte", IsRequired = false)]
        [JsonProperty(PropertyName = "texte")]
        public string Texte { get; set; }       
        [DataMember(Name = "arguments", IsRequired = false)]
        [JsonProperty(PropertyName = "arguments")]
        public bool Arguments { get; set; }

        /// <summary>
        /// Both effectivity bounds are nullable and are read and written as text through
        /// DateFormatConverter with the date-only pattern yyyy-MM-dd.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }
        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }

        [JsonProperty(PropertyName = "categorie")]
        [JsonConverter(typeof(JsonUtils.EnumConverter))]
        public CategorieMessageExplicatifEnumeration Categorie { get; set; }
        [JsonProperty(PropertyName = "typeFacture")]
        [JsonConverter(typeof(JsonUtils.EnumConverter))]
        public TypeFactureMessageExplicatifEnumeration TypeFacture { get; set; }
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        [DataMember(Name = "numeroLigne", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroLigne")]
        public int? NumeroLigne { get; set; }
    }
}
