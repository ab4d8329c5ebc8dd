/*
 * Describes a patient for COM clients through IPatient: identifiers, names, birth data, sex, an
 * address and a registration. The nullable birth date, birth order and Nas each have a Str twin
 * that converts through DateUtils or ParseUtils and shares the same stored value. The object
 * starts with no address, parent or registration, and each of these stays null until it is
 * assigned.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CE1549B0-C20B-4E1D-A0B0-360739B03759")]
    [ComVisible(true)]
    public class Patient : IPatient
    {
        public string IdExterne { get; set; }
        public string Nam { get; set; }
        public string Prenom { get; set; }
        public string Nom { get; set; }

        public DateTime? DateNaissance { get; set; }
        public string StrDateNaissance { get { return DateUtils.ToDateString(DateNaissance); } set { DateNaissance = DateUtils.ToNullableDateTime(value); } }
        public string Sexe { get; set; }

        public int? OrdreNaissance { get; set; }
        public string StrOrdreNaissance{ get { return ParseUtils.ToString(OrdreNaissance); } set { OrdreNaissance = ParseUtils.ToNullableInt(value); } }
        public int? Nas { get; set; }
        public string StrNas { get { return ParseUtils.ToString(Nas); } set { Nas = ParseUtils.ToNullableInt(value); } }

        public Adresse Adresse { get; set; }
        /// <summary>
        /// Parent has the type Patient, so a caller can build a chain of parents. Nothing here
        /// walks that chain, so its depth is whatever the caller builds.
        /// </summary>
        public Patient Parent { get; set; }
        public PatientInscription Inscription { get; set; }
    }
}
