/*
 * Presents returned patients through an index accessor and a count that COM callers can loop over.
 */
using DorleMex.Moneo.Client.Model;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Reponse.Interface
{
    [Guid("EE33304B-C00C-4834-853C-19975863BAB9")]
    [ComVisible(true)]
    public interface IGetPatientsReponse 
    {
        Patient GetPatientByIndex(int index);
        int PatientsCount();
    }
}
