using System;
using System.Runtime.Serialization;
using DorleMex.Moneo.Commun.Model.Enumeration;
using Newtonsoft.Json;

namespace DorleMex.Moneo.Commun.Model
{
    [DataContract(Name = "Representant")]
    public class Representant : ICloneable
    {
        public string Nam { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string Titre { get; set; }

        object ICloneable.Clone()
        {
            return (Representant)this.MemberwiseClone();
        }

        public Representant Clone()
        {
            return (Representant)this.MemberwiseClone();
        }

    }
}
