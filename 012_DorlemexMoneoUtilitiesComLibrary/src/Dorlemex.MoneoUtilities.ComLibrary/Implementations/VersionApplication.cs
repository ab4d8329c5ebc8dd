/*
 * One allowed application version from the "versions" array of the system-parameter reply, exposed
 * to COM callers through IVersionApplication.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Version permise d'une application.
    /// </summary>
    [Guid("0ABE6330-44AE-471F-81F6-A39219203CD9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "VersionApplication")]
    public class VersionApplication : IVersionApplication
    {
        [DataMember(Name = "application", IsRequired = false)]
        public string Application { get; set; }

        /// <summary>
        /// Both fields stay null when absent; the version is kept as text and is not parsed here.
        /// </summary>
        [DataMember(Name = "version", IsRequired = false)]
        public string Version { get; set; }
    }
}
