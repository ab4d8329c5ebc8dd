/*
 * Carries registration details about a professional and the current establishment as a
 * serialisable data contract. The two relationship dates are held as nullable DateTime values for
 * code to use, while private string properties carry them on the wire and convert through
 * DateUtils in both directions.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Inscription
{
    [DataContract(Name = "informationInscription")]
    public class InformationInscription
    {
        [DataMember(Name = "nomProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "nomProfessionnel")]
        public string NomProfessionnel { get; set; }

        [DataMember(Name = "prenomProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "prenomProfessionnel")]
        public string PrenomProfessionnel { get; set; }

        /// <summary>
        /// Non-nullable, so a payload without this key leaves it at 0 rather than null; the
        /// professional number below behaves the same way.
        /// </summary>
        [DataMember(Name = "classeProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "classeProfessionnel")]
        public int ClasseProfessionnel { get; set; }

        [DataMember(Name = "numeroProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroProfessionnel")]
        public int NumeroProfessionnel { get; set; }


        /// <summary>
        /// Has no DataMember or JsonProperty, so the contract's opt-in serialisation skips it; the
        /// private string property below is what gets written and read.
        /// </summary>
        public DateTime? DateDebutRelationProfessionnel { get; set; }
        [DataMember(Name = "dateDebutRelationProfessionnel", IsRequired = false)]
        [JsonProperty(PropertyName = "dateDebutRelationProfessionnel")]
        private string DateDebutRelationProfessionnelString
        {
            get => DateUtils.ToDateString(DateDebutRelationProfessionnel);
            // A null or empty string clears the date to null; any other text is parsed by
            // DateUtils.ToDateTime.
            set => DateDebutRelationProfessionnel = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }

        public DateTime? DateFinRelationProfessionnel { get; set; }
        /// <summary>
        /// The wire key here ends in String, unlike the start date's key, so payloads must use
        /// exactly dateFinRelationProfessionnelString to fill this date.
        /// </summary>
        [DataMember(Name = "dateFinRelationProfessionnelString", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFinRelationProfessionnelString")]
        private string DateFinRelationProfessionnelString
        {
            get => DateUtils.ToDateString(DateFinRelationProfessionnel);
            set => DateFinRelationProfessionnel = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value);
        }

        [DataMember(Name = "numeroActuelEtablissement", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroActuelEtablissement")]
        public int? NumeroActuelEtablissement { get; set; }

        [DataMember(Name = "nomActuelEtablissement", IsRequired = false)]
        [JsonProperty(PropertyName = "nomActuelEtablissement")]
        public string NomActuelEtablissement { get; set; }

        [DataMember(Name = "nomLocalite", IsRequired = false)]
        [JsonProperty(PropertyName = "nomLocalite")]
        public string NomLocalite { get; set; }
    }
}
