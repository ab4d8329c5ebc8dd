/*
 * Holds a person's last and first names as optional string data members in a COM-visible contract.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("279B012C-50B3-48E8-8524-744502074F2D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Personnne")]
    public class Personnne : Interfaces.IPersonnne
    {
        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }


    }
}
