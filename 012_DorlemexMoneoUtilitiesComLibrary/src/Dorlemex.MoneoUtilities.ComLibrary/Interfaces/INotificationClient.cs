using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Notification.
    /// </summary>
    [Guid("59D0625B-8448-4E55-ADB6-CA487A4F382E")]
    [ComVisible(true)]
    public interface INotificationClient
    {
        /// <summary>
        /// Représente L'identifiants des utilisateurs à notifier.
        /// </summary>
        string IdDestinataire { get; set; }
        /// <summary>
        /// Représente le nom de l'utilisateur.
        /// </summary>
        string Utilisateur { get; }
    }
}
