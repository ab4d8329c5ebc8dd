/*
 * Describes the COM-visible initialisation input: a credential, a station, and two settable
 * feature booleans, one for validation and one for the referential.
 */
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model;

namespace DorleMex.Moneo.Client.Interface
{
    [Guid("3CF60A1A-9737-4A64-B112-7330A4D92528")]
    [ComVisible(true)]
    public interface IMoneoClientInitArguments
    {
        Credential Credential { get; set; }
        bool FonctionValidationMoneoEstActive { get; set; }
        bool FonctionReferentielMoneoEstActive { get; set; }
        Station Station { get; set; }
    }
}
