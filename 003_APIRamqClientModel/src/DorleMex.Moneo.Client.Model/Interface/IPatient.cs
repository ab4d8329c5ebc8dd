/*
 * COM-visible contract for a patient: ids, names, birth data, sex, address, enrolment details and
 * a Parent of the same Patient type.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("BC8F1457-7C81-4D53-BFF9-ABDF01092256")]
    public interface IPatient
    {
        string IdExterne { get; set; }

        string Nam { get; set; }

        string Prenom { get; set; }

        string Nom { get; set; }

        string StrDateNaissance { get; set; }

        string Sexe { get; set; }

        string StrOrdreNaissance { get; set; }

        string StrNas { get; set; }

        Adresse Adresse { get; set; }
        /// <summary>
        /// Parent is itself a Patient, so patients can nest, and nothing in this contract limits
        /// the depth.
        /// </summary>
        Patient Parent { get; set; }
        PatientInscription Inscription { get; set; }
    }
}
