/*
 * Holds a snapshot of the patient's enrolment at the time of a presence. It inherits the
 * representative, family doctor and follow-up place fields from PriseEnChargePatient and adds
 * fitness, vulnerabilities and particularities. Each array has a Count property and an indexed
 * getter, so a caller can loop from 0 to Count − 1.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Inscription du patient au moment de la présence
    /// </summary>
    [Guid("3F1D7831-2CA7-41BA-825F-DF40350C43C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PresenceInscription")]
    public class PresenceInscription : PriseEnChargePatient, IPresenceInscription
    {
        [DataMember(Name = "inapte", IsRequired = false)]
        public bool Inapte { get; set; }

        [DataMember(Name = "patientVulnerabilites", IsRequired = false)]
        public CodeVulnerabilite[] PatientVulnerabilites { get; set; }

        [DataMember(Name = "patientParticularites", IsRequired = false)]
        public Particularite[] PatientParticularites { get; set; }

        public int PatientVulnerabiliteCount
        {
            // Returns 0 when the JSON had no patientVulnerabilites member, so a loop bounded by
            // this count never reaches the getter on a null array.
            get { return PatientVulnerabilites != null ? PatientVulnerabilites.Count() : 0; }
        }

        public CodeVulnerabilite GetPatientVulnerabilite(int index)
        {
            // Indexes the array directly, so an index outside 0 to Count − 1 throws, and so does a
            // null array.
            return PatientVulnerabilites[index];
        }

        public int PatientParticulariteCount
        {
            get { return PatientParticularites != null ? PatientParticularites.Count() : 0; }
        }

        public Particularite GetPatientParticularite(int index)
        {
            return PatientParticularites[index];
        }
    }
}
