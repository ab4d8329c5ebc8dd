/*
 * Holds one measured element as a COM-visible data contract; with ClassInterfaceType.None, COM
 * clients reach it only through its interface, and each property is serialized under the
 * camel-case name given.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("755730E7-B5EF-4967-8E73-9DEDE20EAE9B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ElementMesurable")]
    public class ElementMesurable : ComLibrary.Interfaces.IElementMesurable
    {
        [DataMember(Name = "idLigneFacture", IsRequired = false)]
        public int IdLigneFacture { get; set; }
        [DataMember(Name = "idLignePreFacture", IsRequired = false)]
        public int IdLignePreFacture { get; set; }

        /// <summary>
        /// Code and UniteMesure carry IsRequired, so deserializing input that lacks either member
        /// throws instead of leaving a default.
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        public int Code { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "uniteMesure", IsRequired = true)]
        public string UniteMesure { get; set; }

        [DataMember(Name = "valeur", IsRequired = false)]
        public int Valeur { get; set; }
    }
}
