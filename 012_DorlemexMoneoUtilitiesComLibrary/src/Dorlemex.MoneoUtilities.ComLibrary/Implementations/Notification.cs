/*
 * Holds the urgent message in French and in English as two optional strings. They are exposed to
 * COM through INotification and serialized under messageUrgenceFr and messageUrgenceEn.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Messages d'urgence retournés avec la recevabilité des lots.
    /// </summary>
    [Guid("2E79A2FD-BAE6-4342-965A-9F1B344858D9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Notification")]
    public class Notification : INotification
    {
        [DataMember(Name = "messageUrgenceFr", IsRequired = false)]
        public string MessageUrgenceFr { get; set; }

        [DataMember(Name = "messageUrgenceEn", IsRequired = false)]
        public string MessageUrgenceEn { get; set; }
    }
}
