/*
 * Identifies the patient to clean by a single settable external id string.
 */
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Requete.Interface
{
    [Guid("22AEA484-5B2F-4537-B45D-D60BDE4B4615")]
    [ComVisible(true)]
    public interface IPostCleanPatientRequete
    {
        string IdExterne { get; set; }
    }
}
