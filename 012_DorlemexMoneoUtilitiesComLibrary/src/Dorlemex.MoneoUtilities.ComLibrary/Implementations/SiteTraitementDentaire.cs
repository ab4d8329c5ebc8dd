/*
 * Holds an integer id and a description for COM clients, who reach it only through
 * ISiteTraitementDentaire because ClassInterfaceType.None generates no class interface. Both data
 * members are optional, so a payload missing one leaves 0 or null.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Site de traitement dentaire.
    /// </summary>
    [Guid("6BFA07BB-534F-424C-95D7-05CB975D7E86")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "SiteTraitementDentaire")]
    public class SiteTraitementDentaire : ISiteTraitementDentaire
    {
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
