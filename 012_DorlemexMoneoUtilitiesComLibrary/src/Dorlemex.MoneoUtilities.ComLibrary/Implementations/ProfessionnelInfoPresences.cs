/*
 * Carries four attendance and pre-invoice counters for a professional. All are optional ints, so a
 * counter missing from the payload reads as 0 and cannot be told apart from a real zero.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("448092BA-2F3D-4CEE-8D84-CA9EFE355289")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ProfessionnelInfoPresences")]
    public class ProfessionnelInfoPresences : IProfessionnelInfoPresences
    {
        [DataMember(Name = "nombrePresences", IsRequired = false)]
        public int NombrePresences { get; set; }
        [DataMember(Name = "nombrePrefactures", IsRequired = false)]
        public int NombrePrefactures { get; set; }
        [DataMember(Name = "nombreTotalPresences", IsRequired = false)]
        public int NombreTotalPresences { get; set; }
        [DataMember(Name = "nombreTotalPrefactures", IsRequired = false)]
        public int NombreTotalPrefactures { get; set; }
    }
}
