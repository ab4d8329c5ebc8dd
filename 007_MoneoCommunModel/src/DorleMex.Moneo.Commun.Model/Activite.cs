using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Liste des codes d'activité nécessaire à facturer au RAMQ via Moneo.
    /// Ex: Si l'activité n'est pas fixée les codes ne seront pas valides.
    /// Il manque les codes désuets ou pas en lien avec Facture.
    /// Source : DORLEMEX RAMQ - Carte code activité et combinaisons autorisées version 2.0
    /// </summary>
    public class Activite : IKeyValuePair<string, string>, IEquatable<Activite>
    {
        public Activite()
        {
            // Gives every new activity a specialty object, though deserialization may still set it
            // to null.
            this.SpecialiteMedicale = new SpecialiteMedicale();
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "specialiteMedicale")]
        public SpecialiteMedicale SpecialiteMedicale { get; set; }

        [JsonProperty(PropertyName = "typeFacture")]
        public string TypeFacture { get; set; }

        #region IKeyValuePair<string, string> Members

        [JsonIgnore]
        public string Key => this.Code;

        [JsonIgnore]
        public string Value => this.Description;

        #endregion IKeyValuePair<string, string> Members

        #region IEquatable<Activite> Members

        /// <summary>
        /// Two activities are equal when their codes match; description, specialty and invoice type
        /// play no part.
        /// </summary>
        public bool Equals(Activite other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Code == other.Code;
        }

        #endregion IEquatable<Activite> Members

        /// <summary>
        /// Defers to the typed overload so object and IEquatable comparisons always agree.
        /// </summary>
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

            var other = obj as Activite;
            return other != null && this.Equals(other);
        }

        public override int GetHashCode()
        {
            // Hashes only Code, as Equals compares only Code; throws when Code is null, so a
            // code-less activity cannot be a dictionary key.
            return this.Code.GetHashCode() * 397;
        }
    }
}
