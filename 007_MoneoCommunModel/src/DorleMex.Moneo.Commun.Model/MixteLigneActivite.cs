/*
 * Holds one activity entry of a MixteLigne, mapped to JSON by Newtonsoft attributes: a reference
 * number, an Activite, a SecteurDispensation and a minute count. Equals and GetHashCode cover all
 * four fields and hand the two object fields to their own Equals and GetHashCode. This is what
 * lets MixteLigne compare its activity lists item by item. Clone gives a shallow copy.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class MixteLigneActivite : IEquatable<MixteLigneActivite>, ICloneable
    {

        [JsonProperty("numeroReference", Required = Required.Default)]
        public int? NumeroReference { get; set; }

        [JsonProperty("activite", Required = Required.Default)]
        public Activite Activite { get; set; }

        [JsonProperty("secteurDispensation", Required = Required.Default)]
        public SecteurDispensation SecteurDispensation { get; set; }

        [JsonProperty("nombreMinuteTravaillee", Required = Required.Default)]
        public int? NombreMinuteTravaillee { get; set; }

        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// MemberwiseClone copies references, so the clone shares the same Activite and
        /// SecteurDispensation objects with the original.
        /// </summary>
        public MixteLigneActivite Clone()
        {
            return (MixteLigneActivite)MemberwiseClone();
        }

        public bool Equals(MixteLigneActivite other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // The two-argument Equals binds to the static Object.Equals. It returns true when both
            // are null and false when only one is null; otherwise it calls the first object's
            // Equals.
            return NumeroReference == other.NumeroReference
                && Equals(Activite, other.Activite)
                && Equals(SecteurDispensation, other.SecteurDispensation)
                && NombreMinuteTravaillee == other.NombreMinuteTravaillee;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            MixteLigneActivite x = obj as MixteLigneActivite;
            if (x is null)
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // Fields are mixed in the same order as Equals compares them. Null objects add 0 and a
            // null int? hashes to 0, so an entry with every field null hashes to 0.
            int hashcode = NumeroReference.GetHashCode();
            hashcode = (hashcode * 397) ^ (Activite != null ? Activite.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (SecteurDispensation != null ? SecteurDispensation.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ NombreMinuteTravaillee.GetHashCode();
            return hashcode;
        }
    }
}
