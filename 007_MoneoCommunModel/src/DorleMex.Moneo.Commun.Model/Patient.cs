/*
 * Models a patient with identity fields, an address, a registration and an optional parent
 * patient, and can copy itself. Identity fields go through both the data contract and Json.NET.
 * Inscription and parent go only to JSON, and IdExterne goes to neither.
 */
using System;
using System.Runtime.Serialization;
using JsonUtils = DorleMex.Moneo.Commun.Utils.Json;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "Patient")]
    public class Patient : ICloneable
    {
        public string IdExterne { get; set; }

        [DataMember(Name = "nam", IsRequired = false)]
        [JsonProperty(PropertyName = "nam")]
        public string Nam { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        [JsonProperty(PropertyName = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        [JsonProperty(PropertyName = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "dateNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "dateNaissance")]
        [JsonConverter(typeof(JsonUtils.DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateNaissance { get; set; }

        /// <summary>
        /// Doit avoir pour valeur (case insensitive) masculin, inconnu ou feminin
        /// En utilisant les constantes CONST_SEXE_...
        /// </summary>
        [DataMember(Name = "sexe", IsRequired = false)]
        [JsonProperty(PropertyName = "sexe")]
        public string Sexe { get; set; }

        /// <summary>
        /// Nothing in this class enforces these values; Sexe accepts any string.
        /// </summary>
        public const string CONST_SEXE_MASCULIN = "masculin";
        public const string CONST_SEXE_FEMININ = "feminin";
        public const string CONST_SEXE_INCONNU = "inconnu";

        [DataMember(Name = "ordreNaissance", IsRequired = false)]
        [JsonProperty(PropertyName = "ordreNaissance")]
        public int? OrdreNaissance { get; set; }

        [DataMember(Name = "nas", IsRequired = false)]
        [JsonProperty(PropertyName = "nas")]
        public int? Nas { get; set; }

        [DataMember(Name = "adresse", IsRequired = false)]
        [JsonProperty(PropertyName = "adresse")]
        public Adresse Adresse { get; set; }

        [JsonProperty(PropertyName = "inscription")]
        public PatientInscription Inscription { get; set; }

        /// <summary>
        /// Parent is itself a Patient, so a chain of parents nests in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "parent")]
        public Patient Parent { get; set; }


        /// <summary>
        /// The explicit ICloneable form returns the same shallow copy, typed as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares the same Adresse, Inscription and
        /// Parent objects, so a change made to one of them through the clone also shows in the
        /// original.
        /// </summary>
        public Patient Clone()
        {
            return (Patient)this.MemberwiseClone();
        }

    }
}
