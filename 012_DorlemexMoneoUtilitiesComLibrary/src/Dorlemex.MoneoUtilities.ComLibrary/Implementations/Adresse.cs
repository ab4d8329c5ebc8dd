/*
 * Holds a beneficiary's address as three free-text lines and a postal code, visible to COM only
 * through IAdresse. Every member is optional and stored as given, and this class does no
 * formatting or checking of the postal code.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Adresse du bénéficiaire.
    /// </summary>
    [Guid("833D6F06-0691-40FB-BEB9-E80121301DC4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Adresse")]
    public class Adresse : IAdresse
    {
        [DataMember(Name = "ligne1", IsRequired = false)]
        public string Ligne1 { get; set; }

        [DataMember(Name = "ligne2", IsRequired = false)]
        public string Ligne2 { get; set; }

        [DataMember(Name = "ligne3", IsRequired = false)]
        public string Ligne3 { get; set; }

        [DataMember(Name = "codePostal", IsRequired = false)]
        public string CodePostal { get; set; }
    }
}
