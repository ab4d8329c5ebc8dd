/*
 * Holds one entry of RemunerationMixte.Lignes, mapped to JSON by Newtonsoft attributes. It carries
 * a date, a ModeRemuneration, the AM and PM flags, a per-diem count and an ordered list of
 * MixteLigneActivite. Equals compares every field and walks the activity list item by item.
 * GetHashCode mixes the same fields so that equal lines hash alike. Clone gives a shallow copy.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class MixteLigne : IEquatable<MixteLigne>, ICloneable
    {
        [JsonProperty("noLigne", Required = Required.Default)]
        public int? NoLigne { get; set; }

        /// <summary>
        /// The converter gets the date-only pattern "yyyy-MM-dd", but Equals compares the full
        /// DateTime, so two values that differ only in time are unequal.
        /// </summary>
        [JsonProperty("quantieme", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? Quantieme { get; set; }

        [JsonProperty("modeRemuneration", Required = Required.Default)]
        public string ModeRemuneration { get; set; }

        [JsonProperty("am", Required = Required.Default)]
        public bool AM { get; set; }

        [JsonProperty("pm", Required = Required.Default)]
        public bool PM { get; set; }

        [JsonProperty("nombrePerDiem", Required = Required.Default)]
        public int? NombrePerDiem { get; set; }

        /// <summary>
        /// Order matters because Equals uses SequenceEqual, so the same activities in another order
        /// make the lines unequal. A null list equals only another null list, and an empty list
        /// does not equal null.
        /// </summary>
        [JsonProperty("activites", Required = Required.Default)]
        public List<MixteLigneActivite> Activites { get; set; }


        /// <summary>
        /// Explicit ICloneable form that returns object; it makes the same shallow copy as the
        /// typed Clone below.
        /// </summary>
        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the same Activites list and its items
        /// with the original, and adding to one list changes both.
        /// </summary>
        public MixteLigne Clone()
        {
            return (MixteLigne)MemberwiseClone();
        }

        public bool Equals(MixteLigne other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Nullable fields use lifted ==, so two nulls are equal and null never equals a value.
            // SequenceEqual compares items through MixteLigneActivite's IEquatable Equals.
            return NoLigne == other.NoLigne
                && Quantieme == other.Quantieme
                && ModeRemuneration == other.ModeRemuneration
                && AM == other.AM
                && PM == other.PM
                && NombrePerDiem == other.NombrePerDiem
                && (Activites == null ? other.Activites == null
                    : other.Activites != null && Activites.SequenceEqual(other.Activites));
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            MixteLigne x = obj as MixteLigne;
            if (x is null)
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 397 and XORs in the next field, and a null nullable adds 0.
            // Example: NoLigne 2 with Quantieme null gives 2*397^0 = 794, ModeRemuneration null
            // gives 315218, and AM true (hash 1) gives 125141546^1 = 125141547. Products beyond
            // int range wrap in C#'s default unchecked context.
            int hashcode = NoLigne.GetHashCode();
            hashcode = (hashcode * 397) ^ Quantieme.GetHashCode();
            hashcode = (hashcode * 397) ^ (ModeRemuneration != null ? ModeRemuneration.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ AM.GetHashCode();
            hashcode = (hashcode * 397) ^ PM.GetHashCode();
            hashcode = (hashcode * 397) ^ NombrePerDiem.GetHashCode();
            // Only the count of the list is mixed in. This stays consistent with Equals because
            // equal sequences have equal counts.
            hashcode = (hashcode * 397) ^ (Activites != null ? Activites.Count : 0);
            return hashcode;
        }
    }
}
