using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Notification d'un lot : les destinataires à notifier et l'utilisateur qui envoie le lot.
    /// </summary>
    [Guid("85532C53-B3E5-4C63-869A-F818C1B5B06D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "NotificationClient")]
    public class NotificationClient : INotificationClient
    {
        [DataMember(Name = "idDestinataire", IsRequired = false)]
        public string IdDestinataire { get; set; }

        /// <summary>
        /// Nom de l'utilisateur de la session qui envoie le lot
        /// </summary>
        [DataMember(Name = "utilisateur", IsRequired = false)]
        public string Utilisateur
        {
            // Read from Environment.UserName at every access, so it gives the account of the
            // process that serializes the object. Nothing is stored.
            get { return Environment.UserName; }
        }
    }
}
