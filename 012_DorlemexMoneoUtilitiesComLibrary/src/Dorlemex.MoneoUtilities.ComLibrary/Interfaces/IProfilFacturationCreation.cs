/*
 * Lists the flat fields used when creating a profile. Unlike IProfilFacturationDetail, it types
 * TypeCompteProfessionnel as a string and has no Id.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("D3B49C4D-08DB-40C4-AFE3-89C153E7748F")]
    [ComVisible(true)]
    public interface IProfilFacturationCreation
    {
        string TypeCompteProfessionnel { get; set; }
        string CodeLieuDispensation { get; set; }
        string TypeInscriptionPriseCharge { get; set; }
        string NumeroGmf { get; set; }
        bool IsPrincipal { get; set; }
        string StrNumeroCompteAdministratif { get; set; }
        string NomCompte { get; set; }
    }
}
