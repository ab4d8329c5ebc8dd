/*
 * Carries the outcome of a patient clean request as four settable booleans: a success flag and
 * three flags about the patient's state.
 */
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Reponse.Interface
{
    [Guid("1DE581E2-903F-47DC-9780-5C45E7E7A9E3")]
    [ComVisible(true)]
    public interface IPostCleanPatientReponse
    {
        bool Success { get; set; }
        bool IsPatientNotFound { get; set; }
        bool HasIdlePresence { get; set; }
        bool HasActiveFacture { get; set; }
    }
}
