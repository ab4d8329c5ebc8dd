/*
 * Holds an integer id and a description, exposed to COM only through ITypeSiteTraitementDentaire
 * since ClassInterfaceType.None generates no class interface. Its optional contract members "id"
 * and "description" fall back to 0 and null when absent.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Type de site de traitement dentaire.
    /// </summary>
    [Guid("8A127AFE-E8B6-4482-B590-08A8C2A60567")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "TypeSiteTraitementDentaire")]
    public class TypeSiteTraitementDentaire : ITypeSiteTraitementDentaire
    {
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
