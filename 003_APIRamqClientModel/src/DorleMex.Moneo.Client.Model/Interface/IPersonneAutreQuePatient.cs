/*
 * COM-visible contract for a person other than the patient: last and first name, identification
 * number, sex, birth date as a string and a person type.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("B0F233FE-C718-4049-9EEB-7486559752FC")]
    public interface IPersonneAutreQuePatient
    {
        string Nom { get; set; }

        string Prenom { get; set; }

        string NumeroIdentification { get; set; }

        string Sexe { get; set; }

        string StrDateNaissance { get; set; }

        string TypePersonne { get; set; }
    }
}
