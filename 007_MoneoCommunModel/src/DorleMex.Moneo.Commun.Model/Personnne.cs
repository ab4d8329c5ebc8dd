/*
 * Holds two strings, Nom and Prenom, used as the Mandataire of RemunerationMixte and TarifHoraire,
 * and compares instances by the value of both strings.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class Personnne: IEquatable<Personnne>
    {
        [JsonProperty("nom", Required = Required.Default)]
        public string Nom { get; set; }

        [JsonProperty("prenom", Required = Required.Default)]
        public string Prenom { get; set; }

        public bool Equals(Personnne other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // string.Equals(string, string) is ordinal and case-sensitive, and it treats two nulls
            // as equal.
            return string.Equals(Nom, other.Nom) && string.Equals(Prenom, other.Prenom);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            Personnne x = obj as Personnne;
            if (x is null)
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // A null string adds 0, so an instance with both strings null hashes to 0. Nom's hash
            // is multiplied by 397 before the XOR, so swapping the two values usually changes the
            // result.
            return ((Nom != null ? Nom.GetHashCode() : 0) * 397) ^ (Prenom != null ? Prenom.GetHashCode() : 0);
        }
    }
}
