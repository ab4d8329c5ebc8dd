/*
 * Declares the COM-visible entry point: an Initialiser taking init arguments, read-only access to
 * the two controllers, a status string and a references flag, and settable authentication-failure
 * flags and messages for two APIs.
 */
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Controleur.Interface;

namespace DorleMex.Moneo.Client.Interface
{
    [Guid("BE806DEA-E910-4024-B12F-AD18BC7D9D87")]
    [ComVisible(true)]
    public interface IMoneoClient
    {
        void Initialiser(MoneoClientInitArguments arguments);
        IMoneoControleur MoneoControleur { get; }
        IValidationControleur ValidationControleur { get; }
        bool MajReferencesEstActive { get; }
        string Statut { get;}

        bool MoneoApiAuthentificationFailed { get; set; }
        string MoneoApiAuthentificationFailedErrorMessage { get; set; }
        bool DorlemexApiAuthentificationFailed { get; set; }
        string DorlemexApiAuthentificationFailedErrorMessage { get; set; }
    }
}
