using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Notification.
    /// </summary>
    [Guid("ED349ED5-E53D-4828-AC59-B644D0BA56F5")]
    [ComVisible(true)]
    public interface INotification
    {
        /// <summary>
        /// Le texte du message d'urgences en Français.
        /// </summary>
        [DataMember(Name = "messageUrgenceFr", IsRequired = false)]
        string MessageUrgenceFr { get; set; }

        /// <summary>
        /// Le texte du message d'urgences en Anglais.
        /// </summary>
        [DataMember(Name = "messageUrgenceEn", IsRequired = false)]
        string MessageUrgenceEn { get; set; }
    }
}
