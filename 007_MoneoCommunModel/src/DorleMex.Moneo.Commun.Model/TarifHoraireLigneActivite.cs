/*
 * Describes one activity on an hourly-rate line: a reference number, an activity, a dispensing
 * sector and the minutes worked, all mapped to JSON names. Equality and hashing both cover all
 * four fields, so two separately built activities with the same values are treated as the same
 * one.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using System;

namespace DorleMex.Moneo.Commun.Model
{
    public class TarifHoraireLigneActivite : IEquatable<TarifHoraireLigneActivite>
    {
        [JsonProperty(PropertyName = "numeroReference")]
        public int? NumeroReference { get; set; }

        [JsonProperty(PropertyName = "activite")]
        public Activite Activite { get; set; }

        [JsonProperty(PropertyName = "secteurDispensation")]
        public SecteurDispensation SecteurDispensation { get; set; }

        [JsonProperty(PropertyName = "nombreMinuteTravaillee")]
        public int? NombreMinuteTravaillee { get; set; }

        public bool Equals(TarifHoraireLigneActivite other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Nullable ints compare equal when both are null. The static object.Equals calls
            // accept a null Activite or SecteurDispensation on either side before deferring to
            // that type's own Equals.
            return NumeroReference == other.NumeroReference
                && Equals(this.Activite, other.Activite)
                && Equals(this.SecteurDispensation, other.SecteurDispensation)
                && NombreMinuteTravaillee == other.NombreMinuteTravaillee;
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

            // Any object that is not a TarifHoraireLigneActivite is unequal.
            return obj is TarifHoraireLigneActivite r && Equals(r);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply wrap on overflow. Null parts add 0, and a null int? also
            // hashes to 0, which matches Equals treating two nulls as equal.
            unchecked
            {
                var hashCode = NumeroReference.GetHashCode();
                hashCode = (hashCode * 397) ^ (this.Activite != null ? this.Activite.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (this.SecteurDispensation != null ? this.SecteurDispensation.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ NombreMinuteTravaillee.GetHashCode();
                return hashCode;
            }
        }
    }
}
