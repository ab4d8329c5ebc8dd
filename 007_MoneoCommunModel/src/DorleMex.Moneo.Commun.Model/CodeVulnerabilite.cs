/*
 * Carries a vulnerability code with optional start and end dates and a renewal flag. The dates
 * live in DateTime? properties but travel as text through DateDebutString and DateFinString, which
 * convert with DateUtils.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "CodeVulnerabilite")]
    public class CodeVulnerabilite
    {
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Has no DataMember or JsonProperty, and the class is a DataContract, so both serializers
        /// skip it; only DateDebutString reaches the wire.
        /// </summary>
        public System.DateTime? DateDebut { get; set; }

        [DataMember(Name = "dateDebut", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebut")]
        public string DateDebutString
        {
            get
            {
                return DateDebut.HasValue ? DateUtils.ToDateString(DateDebut.Value) : null;
            }
            set
            {
                // Null or empty text clears the date; any other text goes to DateUtils.ToDateTime.
                DateDebut = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
            }
        }

        public System.DateTime? DateFin { get; set; }

        [DataMember(Name = "dateFin", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFin")]
        public string DateFinString
        {
            get
            {
                // A null DateFin becomes a null string rather than empty text.
                return DateFin.HasValue ? DateUtils.ToDateString(DateFin.Value) : null;
            }
            set
            {
                DateFin = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
            }
        }

        [DataMember(Name = "renouvellement", IsRequired = false)]
        [JsonProperty(PropertyName = "renouvellement")]
        public bool? Renouvellement { get; set; }
    }
}
