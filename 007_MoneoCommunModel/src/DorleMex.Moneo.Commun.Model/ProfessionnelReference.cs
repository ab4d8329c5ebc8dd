using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Reference to a professional. The date and time of the request are kept in separate fields
    /// and joined by DateHeureDemande.
    /// </summary>
    [DataContract(Name = "referenceProfessionnel")]
    public class ProfessionnelReference
    {
        /// <summary>
        /// Obtient ou définit l'identifiant client.
        /// </summary>
        [JsonProperty(PropertyName = "idClient")]
        public string IdClient { get; set; }

        /// <summary>
        /// Obtient ou définit la clé de licence.
        /// </summary>
        [DataMember(Name = "licence", IsRequired = false)]
        [JsonProperty(PropertyName = "licence")]
        public string Licence { get; set; }

        /// <summary>
        /// Obtient ou définit le type de rôle du professionnel.
        /// </summary>
        [DataMember(Name = "type", IsRequired = true)]
        [JsonProperty(PropertyName = "type")]
        public string TypeReferenceProfessionnel { get; set; }

        /// <summary>
        /// Obtient ou définit le nom.
        /// </summary>
        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Obtient ou définit le prenom du professionnel.
        /// </summary>
        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        /// <summary>
        /// Obtient ou définit le territoire.
        /// </summary>
        [DataMember(Name = "territoire", IsRequired = false)]
        [JsonProperty(PropertyName = "territoire")]
        public string Territoire { get; set; }

        /// <summary>
        /// Obtient ou définit le type de profession.
        /// </summary>
        [DataMember(Name = "typeProfession", IsRequired = false)]
        [JsonProperty(PropertyName = "typeProfession")]
        public string TypeProfession { get; set; }

        /// <summary>
        /// Obtient ou définit la date de demande.
        /// </summary>
        [JsonProperty(PropertyName = "dateDemande")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDemande { get; set; }

        /// <summary>
        /// Obtient ou définit l'heure de demande (Structure: HH:mm:ss).
        /// </summary>
        [DataMember(Name = "heureDemande", IsRequired = false)]
        [JsonProperty(PropertyName = "heureDemande")]
        public string HeureDemande { get; set; }

        /// <summary>
        /// Obtient ou définit le professionnel référant.
        /// </summary>
        [JsonProperty(PropertyName = "professionnelReferant")]
        public ProfessionnelReferant ProfessionnelReferant { get; set; }

        /// <summary>
        /// Obtient la date et heure de demande.
        /// </summary>
        public DateTime? DateHeureDemande
        {
            // Returns null when either part is missing or the time cannot be parsed. Example:
            // DateDemande at midnight and HeureDemande "14:30:00" give that day at 14:30.
            get
            {
                if (!DateDemande.HasValue)
                {
                    return null;
                }

                // Only the time of day of the parsed value is used. TryParse fills in the current
                // date for a time-only string, and that date is discarded.
                DateTime timeSpan;
                // TryParse uses the current culture and returns false for null or empty text,
                // which yields null rather than an exception.
                if (!DateTime.TryParse(HeureDemande, out timeSpan))
                {
                    return null;
                }

                // The time is added to DateDemande as it stands, so any time already held by
                // DateDemande is shifted rather than replaced.
                return DateDemande.Value.Add(timeSpan.TimeOfDay);
            }
        }
    }
}
