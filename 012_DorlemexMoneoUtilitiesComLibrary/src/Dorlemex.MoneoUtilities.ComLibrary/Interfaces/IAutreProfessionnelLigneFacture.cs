/*
 * Exposes to COM another professional named on an invoice line: licence, names, territory, type
 * and profession. The request date and hour are kept as separate strings.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("5ED28E0C-9C93-45D1-96BD-04D648CC3FBE")]
    [ComVisible(true)]
    public interface IAutreProfessionnelLigneFacture
    {
        string DateDemande { get; set; }
        string HeureDemande { get; set; }
        string Licence { get; set; }
        string Nom { get; set; }
        string Prenom { get; set; }
        string Territoire { get; set; }
        string Type { get; set; }
        string TypeProfession { get; set; }
    }
}
