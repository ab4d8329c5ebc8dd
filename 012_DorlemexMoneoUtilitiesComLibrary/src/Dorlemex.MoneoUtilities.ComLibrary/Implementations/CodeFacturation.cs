/*
 * Billing code record that COM clients reach only through ICodeFacturation, serialized under the
 * wire names id and description.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Code de facturation d'une ligne de facture.
    /// </summary>
    [Guid("67946E46-E807-4E9A-9FF6-DE62A557D9AE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "CodeFacturation")]
    public class CodeFacturation : ICodeFacturation
    {
        /// <summary>
        /// Optional on deserialization, so a payload without id leaves it at 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        /// <summary>
        /// Left null when description is absent.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
