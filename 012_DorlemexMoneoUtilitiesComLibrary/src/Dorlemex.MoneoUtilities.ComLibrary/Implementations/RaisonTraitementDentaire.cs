/*
 * Holds a dental treatment reason as a required id and an optional description. It is serialized
 * under the contract name "TypeRaisonTraitementDentaire", which differs from the class name.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("421A7439-41E7-41D7-9AD3-F7CD93A80955")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "TypeRaisonTraitementDentaire")]
    public class RaisonTraitementDentaire : IRaisonTraitementDentaire
    {

        [DataMember(Name = "id", IsRequired = true)]
        public int Id { get; set; }
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
