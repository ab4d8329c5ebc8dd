/*
 * COM-visible contract for a professional: external id, licence, names, a medical specialty
 * object, account type and an administrative account number held as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("D882B527-A70B-4540-8C85-387034358BEF")]
    public interface IProfessionnel
    {
        string IdExterne { get; set; }

        string Licence { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        SpecialiteMedicale SpecialiteMedicale { get; set; }

        string TypeCompteProfessionnel { get; set; }

        string StrNumeroCompteAdministratif { get; set; }
    }
}
