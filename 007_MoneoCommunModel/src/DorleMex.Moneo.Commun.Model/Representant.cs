/*
 * Holds a representative's nam, names and title. Json.NET honours the DataMember names, so the
 * JSON keys are the same lower-case ones.
 */
using System;
using System.Runtime.Serialization;
using DorleMex.Moneo.Commun.Model.Enumeration;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "Representant")]
    public class Representant : ICloneable
    {
        [DataMember(Name = "nam")]
        public string Nam { get; set; }

        [DataMember(Name = "nom")]
        public string Nom { get; set; }

        [DataMember(Name = "prenom")]
        public string Prenom { get; set; }

        [DataMember(Name = "titre")]
        public string Titre { get; set; }

        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// The copy is shallow, but every field is an immutable string, so in practice the copy is
        /// independent.
        /// </summary>
        public Representant Clone()
        {
            return (Representant)this.MemberwiseClone();
        }

    }
}
