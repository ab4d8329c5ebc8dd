/*
 * Describes a named particularity with an optional date range. The DateTime? properties have no
 * serialization attributes, so under [DataContract] only their string forms are serialized,
 * converting to and from the dates through DateUtils.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "particularite")]
    public class Particularite
    {
        [DataMember(Name = "nom", IsRequired = true)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }        

        public DateTime? DateDebut { get; set; }

        [DataMember(Name = "dateDebut", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebut")]
        public string DateDebutString
        {
            get
            {
                // Returns null when no date is set, so a missing bound is written as null.
                return DateDebut.HasValue ? DateUtils.ToDateString(DateDebut.Value) : null;
            }
            set
            {
                // A null or empty string clears the date; any other text is parsed by
                // DateUtils.ToDateTime.
                this.DateDebut = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
            }
        }

        public DateTime? DateFin { get; set; }

        [DataMember(Name = "dateFin", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFin")]
        public string DateFinString
        {
            get
            {
                return DateFin.HasValue ? DateUtils.ToDateString(DateFin.Value) : null;
            }
            set
            {
                this.DateFin = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
            }
        }
    }
}
