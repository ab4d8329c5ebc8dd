/*
 * Represents a billing code with its description, general and CSST effectiveness windows, medical
 * specialty, age periods, professional roles and measurable elements. Identity is the pair of code
 * number and specialty: Equals and GetHashCode both use the two, while the key-value view exposes
 * Code and Description. The operation, hospitalisation and validation variants build on this
 * class.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;
using System.Runtime.Serialization;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "CodeFacturation")]
    public class CodeFacturation : IEquatable<CodeFacturation>, IKeyValuePair<int, string>
    {
        /// <summary>
        /// Virtual, so subclasses may override it; this number feeds Key, equality, hashing and
        /// CodeToString.
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        [JsonProperty(PropertyName = "code")]
        public virtual int Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        [JsonProperty(PropertyName = "periodesAge")]
        public List<PeriodeAge> PeriodesAge { get; set; }

        [JsonProperty(PropertyName = "rolesProfessionnels")]
        public List<RoleProfessionnel> RolesProfessionnel { get; set; }

        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsMesurable")]
        public List<ElementMesurable> ElementsMesurable { get; set; }

        /// <summary>
        /// Date de début d'admissibilité du code à la référence CSST.
        /// </summary>
        [JsonProperty(PropertyName = "dateDebutEffectiviteCsst")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectiviteCsst { get; set; }

        /// <summary>
        /// Date de fin d'admissibilité du code à la référence CSST.
        /// </summary>
        [JsonProperty(PropertyName = "dateFinEffectiviteCsst")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectiviteCsst { get; set; }

        /// <summary>
        /// Key and Value are kept out of JSON because they only mirror Code and Description for the
        /// key-value interface.
        /// </summary>
        [JsonIgnore]
        public int Key => this.Code;

        [JsonIgnore]
        public string Value => this.Description;

        /// <summary>
        /// Returns Description, so a code without a description gives null text.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }

        #region IEquatable<CodeFacturation> Members

        /// <summary>
        /// Equal when the numbers match and the specialties compare equal; this instance needs a
        /// non-null SpecialiteMedicale, since it is dereferenced.
        /// </summary>
        public bool Equals(CodeFacturation other)
        {
            if (other == null) return false;

            if (ReferenceEquals(this, other)) return true;

            return this.Code.Equals(other.Code) && this.SpecialiteMedicale.Equals(other.SpecialiteMedicale);
        }

        #endregion IEquatable<CodeFacturation> Members

        /// <summary>
        /// XORs the code number with the specialty's NumeroEntente hash; an int hashes to itself,
        /// so Code 5 contributes 5. SpecialiteMedicale must be non-null here too.
        /// </summary>
        public override int GetHashCode()
        {
            int codeHash = this.Code.GetHashCode();
            int spHash = this.SpecialiteMedicale.NumeroEntente.GetHashCode();
            return codeHash ^ spHash;
        }

        /// <summary>
        /// Pads the code to at least five digits and turns 0 into an empty string: 42 gives
        /// "00042", 123456 gives "123456", 0 gives "". The argument must not be null.
        /// </summary>
        public static string CodeToString(CodeFacturation codeFacturation)
        {
            return codeFacturation.Code == 0 ? string.Empty : codeFacturation.Code.ToString("00000");
        }
    }
}
