/*
 * Holds an integer id, a code and a description, exposed to COM only through ISpecialiteMedicale
 * because ClassInterfaceType.None generates no class interface. The data contract reads and writes
 * them as "id", "code" and "description", each optional, so an absent member stays 0 or null.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Spécialité médicale du professionnel.
    /// </summary>
    [Guid("DDCB6C5C-24DC-4095-892D-8EDDA052EC25")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "SpecialiteMedicale")]
    public class SpecialiteMedicale : ISpecialiteMedicale
    {
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
