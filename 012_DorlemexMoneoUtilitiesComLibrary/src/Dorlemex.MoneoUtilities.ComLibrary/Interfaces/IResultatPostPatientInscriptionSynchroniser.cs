/*
 * Pairs a PatientDetail object with a ResultatErreur, and both have getters and setters.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("075BA457-A999-4F2C-93AF-4687364EECB4")]
    [ComVisible(true)]
    public interface IResultatPostPatientInscriptionSynchroniser
    {
        PatientDetail PatientDetail { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
