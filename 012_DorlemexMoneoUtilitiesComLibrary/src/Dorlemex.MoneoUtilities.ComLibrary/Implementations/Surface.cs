/*
 * Holds a single string id, read and written as "id" and exposed to COM only through ISurface. An
 * absent "id" leaves it null rather than failing deserialization.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Surface d'une dent.
    /// </summary>
    [Guid("6F837A99-90C5-4992-A3E8-1EB69A1D32BB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Surface")]
    public class Surface : ISurface
    {
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }
    }
}
