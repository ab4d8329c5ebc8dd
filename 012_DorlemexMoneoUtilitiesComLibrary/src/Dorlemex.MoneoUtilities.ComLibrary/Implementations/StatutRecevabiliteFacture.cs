using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Statut une présence pour le ministère
    /// </summary>
    [Guid("2844B7F7-6938-40F3-9170-F4C2491C3609")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "StatutRecevabiliteFacture")]
    public class StatutRecevabiliteFacture : IStatutRecevabiliteFacture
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
