/*
 * COM-visible pair of validation rule versions, current and next, read from the "validations"
 * member of the system-parameter reply.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Versions des validations : courante et prochaine.
    /// </summary>
    [Guid("070815FA-5BDB-4473-9EEA-FCDA70F15B0C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ValidationVersion")]
    public class ValidationVersion : IValidationVersion
    {
        /// <summary>
        /// Both members are ints, so a missing JSON member reads as 0, not null.
        /// </summary>
        [DataMember(Name = "versionCourante", IsRequired = false)]
        public int VersionCourante { get; set; }

        [DataMember(Name = "prochaineVersion", IsRequired = false)]
        public int ProchaineVersion { get; set; }
    }
}
