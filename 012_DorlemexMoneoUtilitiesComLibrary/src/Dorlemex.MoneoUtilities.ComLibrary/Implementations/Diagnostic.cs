/*
 * Pairs a string id with a description for COM clients through IDiagnostic and for the JSON
 * contract. The id is text rather than a number, and both members are optional.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Diagnostic d'une facture ou d'une pré-facture.
    /// </summary>
    [Guid("7E3B26E0-7A1F-4EBD-ACC0-62605E25281A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Diagnostic")]
    public class Diagnostic : IDiagnostic
    {
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
