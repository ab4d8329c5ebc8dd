/*
 * Result of a password renewal, adding the renewed password object to the error and HTTP status
 * inherited from ResultatMoneo.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Nouveau mot de passe de l'utilisateur.
    /// </summary>
    [Guid("0F4169B0-949C-4824-8233-99F20A87CA4F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatRenouvelerMotDePasse")]
    public class ResultatRenouvelerMotDePasse : ResultatMoneo, IResultatRenouvelerMotDePasse
    {
        /// <summary>
        /// Stays null when the reply has no "motDePasseRenouvele" member, so check it before
        /// reading its fields.
        /// </summary>
        [DataMember(Name = "motDePasseRenouvele", IsRequired = false)]
        public MotDePasseRenouvele MotDePasseRenouvele { get; set; }
    }
}
