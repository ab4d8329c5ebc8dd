/*
 * Carries one vulnerability code of a patient, the start and end dates of its period as strings,
 * and a renewal flag. PatientIdentite keeps a list of these.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Code de vulnérabilité du patient.
    /// </summary>
    [Guid("88D2617D-98A8-4475-AA52-BE3168B44FC3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "CodeVulnerabilite")]
    public class CodeVulnerabilite : ICodeVulnerabilite
    {
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [DataMember(Name = "dateDebut", IsRequired = false)]
        public string DateDebut { get; set; }

        [DataMember(Name = "dateFin", IsRequired = false)]
        public string DateFin { get; set; }

        /// <summary>
        /// Renouvellement is a plain bool, not a nullable one. A JSON object without renouvellement
        /// therefore reads as false.
        /// </summary>
        [DataMember(Name = "renouvellement", IsRequired = false)]
        public bool Renouvellement { get; set; }
    }
}
