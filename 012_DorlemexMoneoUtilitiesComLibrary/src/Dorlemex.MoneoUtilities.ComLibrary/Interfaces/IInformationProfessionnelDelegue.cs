/*
 * Describes a delegated professional by name, class and number, all held as strings, plus the date
 * the association began.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("442EC744-7443-4EFA-A76D-C4428AB87163")]
    public interface IInformationProfessionnelDelegue
    {
        string Nom { get; set; }
        string Prenom { get; set; }
        string StrClasse { get; set; }
        string StrNumero { get; set; }
        string DateDebutAssociation { get; set; }
    }
}
