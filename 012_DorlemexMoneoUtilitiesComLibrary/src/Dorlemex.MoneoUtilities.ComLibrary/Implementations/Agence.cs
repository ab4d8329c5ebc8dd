/*
 * Describes a Moneo agency for COM clients and the data-contract serializer: its id, its name, its
 * AGP number and password, and the machine identifier used for billing.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Agence Moneo.
    /// </summary>
    [Guid("DA3D2E7C-8436-4F43-BD3E-EF8357492FE4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Agence")]
    public class Agence : IAgence
    {
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "numeroAGP", IsRequired = false)]
        public string NumeroAGP { get; set; }

        [DataMember(Name = "motDePasseAGP", IsRequired = false)]
        public string MotDePasseAGP { get; set; }

        /// <summary>
        /// This is a nested object. It is null when the JSON has no identifiantMachineFacturant,
        /// since the member is optional.
        /// </summary>
        [DataMember(Name = "identifiantMachineFacturant", IsRequired = false)]
        public IdentifiantMachine IdentifiantMachineFacturant { get; set; }
    }
}
