/*
 * Holds an integer id and a description for COM clients through ITypeRaisonTraitementDentaire,
 * with no class interface generated. The contract names are "id" and "description" and neither is
 * required, so a payload without "id" deserializes with Id 0.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Type de raison de traitement dentaire.
    /// </summary>
    [Guid("C4F6947A-CB72-4513-8895-6858A8D26CAF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "TypeRaisonTraitementDentaire")]
    public class TypeRaisonTraitementDentaire : ITypeRaisonTraitementDentaire
    {
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
