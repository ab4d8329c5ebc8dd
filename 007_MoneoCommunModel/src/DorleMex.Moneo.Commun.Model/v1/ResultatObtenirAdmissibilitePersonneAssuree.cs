/*
 * Result of an insured person's eligibility lookup: a code and its description, name, sex, birth
 * date, status, verification date and an ineligibility message. The two dates are held as nullable
 * DateTime values and exchanged as text through private properties that convert through DateUtils.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1
{
    /// <summary>
    /// Has no DataContract attribute, so Json.NET serialises public properties by default;
    /// JsonIgnore on the DateTime? properties keeps them from appearing next to their string forms.
    /// </summary>
    public class ResultatObtenirAdmissibilitePersonneAssuree
    {
        #region Proprietes

        [JsonProperty(PropertyName = "code")]
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "descriptionCode")]
        [DataMember(Name = "descriptionCode", IsRequired = false)]
        public string DescriptionCode { get; set; }

        [JsonProperty(PropertyName = "nom")]
        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [JsonProperty(PropertyName = "prenom")]
        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [JsonProperty(PropertyName = "sexe")]
        [DataMember(Name = "sexe", IsRequired = false)]
        public string Sexe { get; set; }

        [JsonIgnore]
        public System.DateTime? DateNaissance { get; set; }
        /// <summary>
        /// Private, but picked up by Json.NET because of JsonProperty; it writes DateNaissance
        /// under the key dateNaissance.
        /// </summary>
        [JsonProperty(PropertyName = "dateNaissance")]
        [DataMember(Name = "dateNaissance", IsRequired = false)]
        private string DateNaissanceString
        {
            get => DateUtils.ToDateString(DateNaissance);
            // Null or empty text clears the date, and other text goes to DateUtils.ToDateTime; the
            // verification date below follows the same rule.
            set => DateNaissance = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }

        [JsonProperty(PropertyName = "statutAdmissibilite")]
        [DataMember(Name = "statutAdmissibilite", IsRequired = false)]
        public string StatutAdmissibilite { get; set; }

        [JsonIgnore]
        public System.DateTime? DateVerification { get; set; }
        [JsonProperty(PropertyName = "dateVerification")]
        [DataMember(Name = "dateVerification", IsRequired = false)]
        private string DateVerificationString
        {
            get => DateUtils.ToDateString(DateVerification);
            set => DateVerification = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }

        [JsonProperty(PropertyName = "messageInadmissibilite")]
        [DataMember(Name = "messageInadmissibilite", IsRequired = false)]
        public string MessageInadmissibilite { get; set; }

        #endregion
    }
}
