/*
 * Declares the COM contract for one IProfessionnelLot entry: name, licence, contact and address
 * strings, two notification flags, and a nested ProfilFacturationCreation object. The interface
 * has no InterfaceType attribute, so it is dual and COM clients can bind to it early or by name.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// This GUID is the interface's fixed IID, and COM clients compiled against it rely on it.
    /// Changing the GUID, or reordering the members below, breaks those clients.
    /// </summary>
    [Guid("E6480635-FA85-4DC0-9A64-62432F01EFA5")]
    [ComVisible(true)]
    public interface IProfessionnelLot
    {
        string Nom { get; set; }
        string Prenom { get; set; }
        string Licence { get; set; }
        string CodeSpecialiteMedicale { get; set; }
        string AdresseCourriel { get; set; }
        bool NotificationCourriel { get; set; }
        string AdressePostale { get; set; }
        bool NotificationPostale { get; set; }
        string Ville { get; set; }
        string CodePostal { get; set; }
        string Province { get; set; }
        string NumeroTelephoneCellulaire { get; set; }
        string NumeroTelephoneBureau { get; set; }
        string PosteTelephoneBureau { get; set; }
        string SourceInscriptionPatient { get; set; }
        /// <summary>
        /// This is the only member typed as a class from Implementations; every other member is a
        /// string or a bool.
        /// </summary>
        ProfilFacturationCreation ProfilFacturation { get; set; }
    }
}
