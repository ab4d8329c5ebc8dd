/*
 * Declares a flat record of eight strings. DateDemande and HeureDemande are strings too, so any
 * formatting or parsing happens outside this contract.
 */
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("56B71A8F-D897-45DC-A97E-7D10FB9E7CE1")]
    [ComVisible(true)]
    public interface IReferenceProfessionnel
    {
        string DateDemande { get; set; }
        string HeureDemande { get; set; }
        string Licence { get; set; }
        string Nom { get; set; }
        string Prenom { get; set; }
        string Territoire { get; set; }
        string TypeProfession { get; set; }
        string Type { get; set; }
    }
}
