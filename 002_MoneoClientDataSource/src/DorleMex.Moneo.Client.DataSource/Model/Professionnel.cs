/*
 * Professional record holding migration flags and counters, identity fields, and lists of profiles
 * and invoices. It offers a shallow Clone and a helper that cuts the licence to six or seven
 * characters.
 */
using System;
using DorleMex.Moneo.Client.Model;
using System.Collections.Generic;

namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class Professionnel : ICloneable
    {
        public bool IsToMigrate { get; set; }
        public bool IsProfessionnelMigrated { get; set; }
        public bool IsFacturesMigrated { get; set; }
        public int NbFactures { get; set; }
        public int NbFacturesMigrees { get; set; }

        public string Licence { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Adresse { get; set; }
        public string Ville { get; set; }
        public string Province { get; set; }
        public string CodePostal { get; set; }
        public string Telephone { get; set; }
        public string CodeSpecialite { get; set; }
        public string Specialite { get; set; }

        public List<Profil> Profils { get; set; }
        public List<Facture> Factures { get; set; }

        /// <summary>
        /// This is a shallow copy: the clone shares the same Profils and Factures list objects, so
        /// adding to one list shows in the other.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Any longueur other than 6 or 7 becomes 7, so GetLicence(9) returns the first 7
        /// characters. Licence must be non-null and at least that long, or Substring throws.
        /// </summary>
        public string GetLicence(int longueur = 6)
        {
            if (longueur != 6 && longueur != 7)
            {
                longueur = 7;
            }
            return Licence.Substring(0, longueur);
        }
    }
}
