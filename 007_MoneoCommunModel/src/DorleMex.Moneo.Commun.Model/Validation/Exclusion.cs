using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model.Validation
{
    /// <summary>
    /// Entite d'une exclusion
    /// </summary>
    public class Exclusion : IEquatable<Exclusion>
    {
        /// <summary>
        /// Constructeur de l'exclusion
        /// </summary>
        public Exclusion()
        {
        }

        /// <summary>
        /// Code de facturation concerné par l'exclusion
        /// </summary>
        [JsonProperty(PropertyName = "codeFacturation")]
        public CodeFacturationValidation CodeFacturation { get; set; }

        /// <summary>
        /// Operation de l'exclusion
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        [JsonConverter(typeof(EnumConverter))]
        public virtual OperationEnumeration Operation { get; set; }

        /// <summary>
        /// Indique si cette exclusion est publiée
        /// </summary>
        [JsonProperty(PropertyName = "estPublie")]
        public bool EstPublie { get; set; }

        /// <summary>
        /// Numero de version
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public int Version { get; set; }

        /// <summary>
        /// Renvoi si l'exclusion est similaire a une autre
        /// </summary>
        /// <param name="other">Objet a comparer</param>
        /// <returns>Booleen si l'element est egal</returns>
        public bool Equals(Exclusion other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Only the billing code and its specialty code decide equality. Operation, EstPublie
            // and Version are ignored, so versions of the same exclusion compare equal.
            return this.CodeFacturation.Equals(other.CodeFacturation) && this.CodeFacturation.SpecialiteMedicale.Code == other.CodeFacturation.SpecialiteMedicale.Code;
        }

        /// <summary>
        /// Interception du GetHashCode par defaut
        /// </summary>
        /// <returns>Le hash de l'objet</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes only CodeFacturation, which Equals also requires to be equal, so equal
                // exclusions always share a hash.
                var hashCode = this.CodeFacturation.GetHashCode();
                return hashCode;
            }
        }
    }
}
