using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Statut une facture pour le ministère
    /// </summary>
    [Guid("2A4DDD78-913E-40AC-9B0C-9F1FA1D8481B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "StatutRecevabiliteLigneFacture")]
    public class StatutRecevabiliteLigneFacture : IStatutRecevabiliteLigneFacture
    {
        /// <summary>
        ///     Identifiant du statut
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        ///     Description du statut
        /// </summary>
        [DataMember(Name = "description", IsRequired = true)]
        public string Description { get; set; }
    }
}
