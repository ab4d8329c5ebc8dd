/*
 * Holds a string id and a description, serialized as the optional members "id" and "description"
 * and exposed to COM only through ITypeCompteProfessionnel. Unlike the integer ids of the
 * neighbouring types, a missing id here stays null rather than 0.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Type de compte du professionnel.
    /// </summary>
    [Guid("AB22E770-D0CA-4FB0-8FA4-6A3B94B93FAF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "TypeCompteProfessionnel")]
    public class TypeCompteProfessionnel : ITypeCompteProfessionnel
    {
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
