/*
 * Context element of an invoice or line, an id and description pair exposed to COM only through
 * IElementContexte.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Élément de contexte d'une facture ou d'une ligne.
    /// </summary>
    [Guid("6E846CE0-5E0D-4A97-B137-4082B1458A1C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ElementContexte")]
    public class ElementContexte : IElementContexte
    {
        /// <summary>
        /// Optional when deserialized, so a missing id leaves 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        /// <summary>
        /// A missing description leaves null.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
