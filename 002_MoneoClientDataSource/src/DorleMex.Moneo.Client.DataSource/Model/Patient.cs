/*
 * Patient record that can be copied through Clone and is marked Serializable for runtime
 * serialization.
 */
using System;

namespace DorleMex.Moneo.Client.DataSource.Model
{
    [Serializable]
    public class Patient : ICloneable
    {
        public int Id { get; set; }

        public string Nam { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public DateTime? DateNaissance { get; set; }

        public string Sexe { get; set; }

        public string Adresse { get; set; }

        public string Ville { get; set; }

        public string Province { get; set; }

        public string CodePostal { get; set; }

        public string Telephone_Res { get; set; }

        public string Telephone_Bur { get; set; }

        public string Telephone_Ext { get; set; }

        public string Dossier_Alpha { get; set; }

        public string Email { get; set; }

        public string Nas { get; set; }

        public string LicenceProfessionnel { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; because every member is an int, a string or a
        /// nullable DateTime, changing the clone's properties leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
