using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Dispensation sector. Equality and hashing use Code alone, so Description, TypeFacture and
    /// speciality are ignored.
    /// </summary>
    public class SecteurDispensation : IKeyValuePair<string, string>, IEquatable<SecteurDispensation>
    {
        /// <summary>
        /// Creates an empty speciality so a new instance never starts with a null
        /// SpecialiteMedicale.
        /// </summary>
        public SecteurDispensation()
        {
            SpecialiteMedicale = new SpecialiteMedicale();
        }

        /// <summary>
        /// Obtient ou définit le code de secteur de dispensation.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit la description du secteur de disponsation.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Obtient ou définit la specialité médicale.
        /// </summary>
        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        /// <summary>
        /// Obtient ou définit le type de facture.
        /// </summary>
        [JsonProperty(PropertyName = "typeFacture")]
        public string TypeFacture { get; set; }

        [JsonIgnore]
        public string Key => Code;
        [JsonIgnore]
        public string Value => Description;

        /// <summary>
        /// Codes are compared ordinally, and two sectors with null codes are equal.
        /// </summary>
        public bool Equals(SecteurDispensation other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            
            // An instance of a derived type also matches when its Code is the same.
            var toReturn = obj as SecteurDispensation;

            return toReturn != null && this.Equals(toReturn);
        }

        public override int GetHashCode()
        {
            // Uses only Code, matching Equals, and a null code hashes to 0. Changing Code after
            // the instance is placed in a hash set or used as a dictionary key loses the entry.
            return (Code != null ? Code.GetHashCode() : 0) * 397;
        }
    }
}
