/*
 * Gives the read shape of a profile: an int Id, a nested TypeCompteProfessionnel object, an
 * EstUtilise flag, account and location strings, and NomComplet.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("FB2EFF69-4D6F-4899-9AF5-958863CB4BB8")]
    [ComVisible(true)]
    public interface IProfilFacturationDetail
    {
        int Id { get; set; }
        /// <summary>
        /// This member is typed as the Implementations class, whereas IProfilFacturationCreation
        /// carries the same name as a plain string.
        /// </summary>
        TypeCompteProfessionnel TypeCompteProfessionnel { get; set; }
        bool EstUtilise { get; set; }
        string CodeLieuDispensation { get; set; }
        string TypeInscriptionPriseCharge { get; set; }
        string NumeroGmf { get; set; }
        bool IsPrincipal { get; set; }
        string NumeroCompteAdministratif { get; set; }
        string NomCompte { get; set; }
        string NomComplet { get; set; }
    }
}
