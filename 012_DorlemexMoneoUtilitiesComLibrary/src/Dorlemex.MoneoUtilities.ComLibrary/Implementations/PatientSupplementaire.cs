/*
 * Serializable, COM-visible record of one additional patient, reached by COM callers only through
 * IPatientSupplementaire because ClassInterfaceType.None generates no class interface.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Patient supplémentaire d'une présence ou d'une facture.
    /// </summary>
    [Guid("43831E2E-1B1D-46AC-98F2-486B5E698946")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PatientSupplementaire")]
    public class PatientSupplementaire : IPatientSupplementaire
    {
        /// <summary>
        /// Optional, so it stays null when the JSON has no "nam" member.
        /// </summary>
        [DataMember(Name = "nam", IsRequired = false)]
        public string Nam { get; set; }
    }
}
