/*
 * Describes a person other than the patient, with identity fields and a required person type.
 * Under [DataContract], Id goes to JSON only. The birth date travels as text through
 * DateNaissanceString, while the DateTime? property itself is not serialized.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "PersonneAutreQuePatient")]
    public class PersonneAutreQuePatient
    {
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }
        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }
        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }
        [DataMember(Name = "numeroIdentification", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroIdentification")]
        public string NumeroIdentification { get; set; }
        [DataMember(Name = "sexe", IsRequired = false)]
        [JsonProperty(PropertyName = "sexe")]
        public string Sexe { get; set; }
        public DateTime? DateNaissance { get; set; }
        /// <summary>
        /// Required in the data contract, so deserialization fails without "typePersonne".
        /// </summary>
        [DataMember(Name = "typePersonne", IsRequired = true)]
        [JsonProperty(PropertyName = "typePersonne")]
        public string TypePersonne { get; set; }
        [DataMember(Name = "dateNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "dateNaissance")]
        public string DateNaissanceString
        {
            get
            {
                // Passes the nullable date straight to DateUtils.ToDateString, so an unset date is
                // handled there.
                return DateUtils.ToDateString(DateNaissance);
            }
            set
            {
                // A null or empty string clears the date; any other text is parsed by
                // DateUtils.ToDateTime.
                this.DateNaissance = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
            }
        }

    }
}
