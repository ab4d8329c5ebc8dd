using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Informations minimales de la présence du patient
    /// </summary>
    [Guid("F9F3DF9D-081A-4E9B-AFFD-74BA95EDB487")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PresenceFacturee")]
    public class PresenceStatut : IPresenceStatut
    {
        /// <summary>
        ///     Identifiant unique interne au logiciel si le web service est utilisé
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = true)]
        public string IdExterne { get; set; }

        /// <summary>
        ///     Statut de la présence
        /// </summary>
        [DataMember(Name = "statut", IsRequired = true)]
        public string Statut { get; set; }
    }
}
