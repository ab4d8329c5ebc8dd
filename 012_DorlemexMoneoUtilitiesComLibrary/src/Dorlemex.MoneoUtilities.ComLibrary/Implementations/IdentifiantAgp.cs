/*
 * Holds an agency's AGP identifier and password as plain optional strings. They are serialized
 * under identifiant and motDePasse and exposed to COM through IIdentifiantAgp.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Identifiant AGP de l'agence.
    /// </summary>
    [Guid("88256AC3-92CA-4D37-BEF7-156981C95898")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "IdentifiantAgp")]
    public class IdentifiantAgp : IIdentifiantAgp
    {
        [DataMember(Name = "identifiant", IsRequired = false)]
        public string Identifiant { get; set; }

        [DataMember(Name = "motDePasse", IsRequired = false)]
        public string MotDePasse { get; set; }
    }
}
