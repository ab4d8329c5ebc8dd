/*
 * Wraps one PatientAdmissibilite object with a ResultatErreur, and both members have getters and
 * setters.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("6F5E6937-EDE5-48B1-943C-83B626FDEF24")]
    [ComVisible(true)]
    public interface IResultatGetPatientAdmissibilite
    {
        PatientAdmissibilite PatientAdmissibilite { get; set; }
        ResultatErreur ResultatErreur { get; set; }
    }
}
