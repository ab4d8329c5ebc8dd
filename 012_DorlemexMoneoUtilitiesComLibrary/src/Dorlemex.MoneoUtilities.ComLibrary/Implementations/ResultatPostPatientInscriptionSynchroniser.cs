/*
 * Result of synchronising a patient with RAMQ enrolments. It adds the synchronised patient's
 * details to the error and HTTP status inherited from ResultatMoneo.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Patient tel que synchronisé avec les inscriptions de la RAMQ.
    /// </summary>
    [Guid("0FE24AA6-CB86-4A54-A06E-0FC18204583D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostPatientInscriptionSynchroniser")]
    public class ResultatPostPatientInscriptionSynchroniser : ResultatMoneo, IResultatPostPatientInscriptionSynchroniser
    {
        /// <summary>
        /// Filled from the JSON member "patient", not "patientDetail"; stays null when the reply
        /// lacks it.
        /// </summary>
        [DataMember(Name = "patient", IsRequired = false)]
        public PatientDetail PatientDetail { get; set; }
    }
}
