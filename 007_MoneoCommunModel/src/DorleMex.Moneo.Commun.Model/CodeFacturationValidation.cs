using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;

namespace DorleMex.Moneo.Commun.Model
{
    public class CodeFacturationValidation : CodeFacturation, IEquatable<CodeFacturationValidation>
    {
        /// <summary>
        /// A chaque facture est associé 1..n codes ou 1..n supercodes, pas les 2. Cette propriété permet d'établir si le code est valide ou non selon la présence de chaque type de code.
        /// </summary>
        [JsonProperty(PropertyName = "isExclus")]
        public virtual bool? IsExclus { get; set; }

        #region IEquatable<CodeFacturationValidation> Members

        /// <summary>
        /// Same rule as the base type: code plus specialty. IsExclus plays no part, and a null
        /// SpecialiteMedicale throws.
        /// </summary>
        public bool Equals(CodeFacturationValidation other)
        {
            if (other == null) return false;

            if (ReferenceEquals(this, other)) return true;

            return this.Code.Equals(other.Code) && this.SpecialiteMedicale.Equals(other.SpecialiteMedicale);
        }

        #endregion IEquatable<CodeFacturationValidation> Members
    }
}
