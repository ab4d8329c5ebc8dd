/*
 * Carries a professional's registration details to COM callers: the names, the class and number,
 * the current establishment and locality, and the relationship's start and end dates.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("F10E2A68-E0FC-4732-ACE3-EFA3B0EEE11A")]
    public interface IInformationInscription
    {
        string NomProfessionnel { get; set; }
        string PrenomProfessionnel { get; set; }
        int ClasseProfessionnel { get; set; }
        int NumeroProfessionnel { get; set; }
        string NomActuelEtablissement { get; set; }
        string NomLocalite { get; set; }
        string DateDebutRelationProfessionnel { get; set; }
        string DateFinRelationProfessionnel { get; set; }
        /// <summary>
        /// This establishment number is a string, while the professional's class and number are
        /// ints, so leading zeros can survive only here.
        /// </summary>
        string StrNumeroActuelEtablissement { get; set; }
    }
}
