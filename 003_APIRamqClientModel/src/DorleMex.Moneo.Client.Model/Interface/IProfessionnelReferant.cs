/*
 * COM-visible contract for a referring professional: licence number, names, medical specialty and
 * city.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("79A77462-C428-46F0-AF36-5417FA0E9254")]
    public interface IProfessionnelReferant
    {
        string NumeroLicence { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        SpecialiteMedicale SpecialiteMedicale { get; set; }

        string Ville { get; set; }
    }
}
