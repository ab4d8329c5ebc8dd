/*
 * Holds the Responsable attached to a RemunerationMixte or TarifHoraire: IdExterne, Nom, Prenom
 * and a LieuDispensation. Equals compares all four. Through Equals(object), only an object of
 * exactly the Responsable type can be equal.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class Responsable : IEquatable<Responsable>
    {
        [JsonProperty("idExterne", Required = Required.Default)]
        public string IdExterne { get; set; }

        [JsonProperty("nom", Required = Required.Default)]
        public string Nom { get; set; }

        [JsonProperty("prenom", Required = Required.Default)]
        public string Prenom { get; set; }

        [JsonProperty("lieuDispensation", Required = Required.Default)]
        public LieuDispensation LieuDispensation { get; set; }

        public bool Equals(Responsable other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            return IdExterne == other.IdExterne
                && Nom == other.Nom
                && Prenom == other.Prenom
                && Equals(LieuDispensation, other.LieuDispensation);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact type check: an instance of a class derived from Responsable is never equal
            // through this method, unlike with the pattern tests in RemunerationMixte and
            // TarifHoraire.
            if (obj.GetType() != this.GetType())
                return false;
            Responsable x = obj as Responsable;
            if (x is null)
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            int hashcode = IdExterne != null ? IdExterne.GetHashCode() : 0;
            hashcode = (hashcode * 397) ^ (Nom != null ? Nom.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (Prenom != null ? Prenom.GetHashCode() : 0);
            // Only LieuDispensation.Code enters the hash, whereas Equals hands the whole
            // LieuDispensation to its own Equals.
            hashcode = (hashcode * 397) ^ (LieuDispensation != null ? LieuDispensation.Code.GetHashCode() : 0);

            return hashcode;
        }
    }
}
