/*
 * Result of a patient eligibility query. It extends ResultatMoneo with an optional
 * PatientAdmissibilite object, which stays null when the member is missing.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("EEBFDF59-0E3D-433D-A674-B366F6008790")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatGetPatientAdmissibilite")]
    public class ResultatGetPatientAdmissibilite : ResultatMoneo, Interfaces.IResultatGetPatientAdmissibilite
    {

        [DataMember(Name = "patientAdmissibilite", IsRequired = false)]
        public PatientAdmissibilite PatientAdmissibilite { get; set; }
    }
}
