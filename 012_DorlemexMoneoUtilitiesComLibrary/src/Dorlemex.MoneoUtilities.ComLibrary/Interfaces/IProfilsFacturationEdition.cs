/*
 * Groups ProfilFacturationCreation entries under one Licence. The array is read-only, and entries
 * are appended only through AddProfilFacturation.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("0F94C88E-518A-4EC7-9F70-BF9CE2342BFD")]
    [ComVisible(true)]
    public interface IProfilsFacturationEdition
    {
        string Licence { get; set; }
        ProfilFacturationCreation[] ProfilsFacturation { get; }

        void AddProfilFacturation(ProfilFacturationCreation profilFacturation);
    }
}
