/*
 * Holds one line of an hourly-rate entry as a JSON-mapped object: a day (Quantieme, written as
 * yyyy-MM-dd), a pay mode, four period flags and a list of activities. Lines are equal by value
 * over those fields, with activities compared through Equivalent, and NoLigne takes no part.
 * GetHashCode uses the same fields minus the activities, so equal lines always hash alike. Clone
 * returns a shallow copy.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Model
{
    public class TarifHoraireLigne : IEquatable<TarifHoraireLigne>, ICloneable
    {
        [JsonProperty(PropertyName = "noLigne")]
        public int? NoLigne { get; set; }

        [JsonProperty(PropertyName = "quantieme")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? Quantieme { get; set; }

        [JsonProperty(PropertyName = "modeRemuneration")]
        public string ModeRemuneration { get; set; }

        [JsonProperty(PropertyName = "nuit")]
        public bool Nuit { get; set; }

        [JsonProperty(PropertyName = "am")]
        public bool AM { get; set; }

        [JsonProperty(PropertyName = "pm")]
        public bool PM { get; set; }

        [JsonProperty(PropertyName = "soir")]
        public bool Soir { get; set; }

        [JsonProperty(PropertyName = "activites")]
        public List<TarifHoraireLigneActivite> Activites { get; set; }

        /// <summary>
        /// Explicit ICloneable version for callers holding the interface. MemberwiseClone copies
        /// field values, so the clone shares the same Activites list as the original.
        /// </summary>
        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Typed shallow copy. Adding to or removing from the clone's Activites list also changes
        /// the original's list.
        /// </summary>
        public TarifHoraireLigne Clone()
        {
            return (TarifHoraireLigne)MemberwiseClone();
        }

        /// <summary>
        /// Two lines that differ only in NoLigne compare equal.
        /// </summary>
        public bool Equals(TarifHoraireLigne other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The day is compared through the strings returned by ToShortDateString, not through
            // the DateTime? values themselves.
            bool estDateEgale = this.Quantieme.ToShortDateString().Equals(other.Quantieme.ToShortDateString());

            return estDateEgale
                && string.Equals(ModeRemuneration, other.ModeRemuneration)
                && Nuit == other.Nuit
                && AM == other.AM
                && PM == other.PM
                && Soir == other.Soir
                && Activites.Equivalent(other.Activites);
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

            return obj is TarifHoraireLigne r && Equals(r);
        }

        public override int GetHashCode()
        {
            // unchecked lets hashCode * 397 wrap on overflow instead of throwing. Each step
            // multiplies by 397 and XORs in the next field. For example, with Nuit true the value
            // becomes h * 397 ^ 1, since a true bool hashes to 1.
            unchecked
            {
                var hashCode = Quantieme.ToShortDateString().GetHashCode();
                hashCode = (hashCode * 397) ^ (ModeRemuneration != null ? ModeRemuneration.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Nuit.GetHashCode();
                hashCode = (hashCode * 397) ^ AM.GetHashCode();
                hashCode = (hashCode * 397) ^ PM.GetHashCode();
                hashCode = (hashCode * 397) ^ Soir.GetHashCode();
                return hashCode;
            }
        }
    }
}
