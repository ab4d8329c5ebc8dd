/*
 * Tooth surface combination record, visible to COM only through ICombinaisonSurfaceDent, in which
 * every member is optional when deserialized.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Combinaison de surfaces d'une dent.
    /// </summary>
    [Guid("F134391B-D69D-4280-8AC1-A8516651EEC9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "CombinaisonSurfaceDent")]
    public class CombinaisonSurfaceDent : ICombinaisonSurfaceDent
    {
        /// <summary>
        /// Unlike the integer ids of CodeFacturation and ElementContexte, this id is text, and an
        /// absent value means null.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Stored apart from Surfaces, and nothing in this class ties it to that array's length.
        /// </summary>
        [DataMember(Name = "nombreSurface", IsRequired = false)]
        public int NombreSurface { get; set; }

        [DataMember(Name = "surfaces", IsRequired = false)]
        public Surface[] Surfaces { get; set; }
    }
}
