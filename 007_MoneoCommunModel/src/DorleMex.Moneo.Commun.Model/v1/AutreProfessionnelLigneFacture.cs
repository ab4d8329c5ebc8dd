/*
 * Carries the details of another professional attached to an invoice line, exchanged under
 * camelCase names through both DataContract and Json.NET attributes. Because the class is a data
 * contract, only members marked DataMember are serialized, so the date travels as text through
 * DateDemandeString while DateDemande holds the parsed value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    [DataContract(Name = "AutreProfessionnelLigneFacture")]
    public class AutreProfessionnelLigneFacture
    {
        /// <summary>
        /// Typed value behind DateDemandeString; null when the text was null or empty.
        /// </summary>
        public DateTime? DateDemande { get; set; }
        [DataMember(Name = "dateDemande", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDemande")]
        public string DateDemandeString
        {
            get { return DateDemande?.ToDateString(); }
            // A null or empty string clears the date instead of being parsed, so the getter then
            // returns null as well.
            set { DateDemande = string.IsNullOrEmpty(value) ? null : value.ToDateTime(); }
        }

        [DataMember(Name = "heureDemande", IsRequired = false)]
        [JsonProperty(PropertyName = "heureDemande")]
        public string HeureDemande { get; set; }

        [DataMember(Name = "licence", IsRequired = false)]
        [JsonProperty(PropertyName = "licence")]
        public string Licence { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "territoire", IsRequired = false)]
        [JsonProperty(PropertyName = "territoire")]
        public string Territoire { get; set; }

        /// <summary>
        /// The only member marked required in the contract; every other field may be absent.
        /// </summary>
        [DataMember(Name = "type", IsRequired = true)]
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [DataMember(Name = "typeProfession", IsRequired = false)]
        [JsonProperty(PropertyName = "typeProfession")]
        public string TypeProfession { get; set; }
    }
}
