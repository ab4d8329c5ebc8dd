/*
 * Holds an agency's machine identifier with its password, its renewal date as a string, a message
 * and a flag. It is exposed to COM through IIdentifiantMachine.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Identifiant machine de l'agence.
    /// </summary>
    [Guid("7E374360-819B-499E-8BDF-94C5C0F374A8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "IdentifiantMachine")]
    public class IdentifiantMachine : IIdentifiantMachine
    {
        [DataMember(Name = "dateRenouvellement", IsRequired = false)]
        public string DateRenouvellement { get; set; }

        [DataMember(Name = "identifiant", IsRequired = false)]
        public string Identifiant { get; set; }

        [DataMember(Name = "motDePasse", IsRequired = false)]
        public string MotDePasse { get; set; }

        /// <summary>
        /// This boolean flag is carried beside MotDePasse, but this class does not act on it. A
        /// missing member reads as false.
        /// </summary>
        [DataMember(Name = "motDePasseCrypte", IsRequired = false)]
        public bool MotDePasseCrypte { get; set; }

        [DataMember(Name = "message", IsRequired = false)]
        public string Message { get; set; }
    }
}
