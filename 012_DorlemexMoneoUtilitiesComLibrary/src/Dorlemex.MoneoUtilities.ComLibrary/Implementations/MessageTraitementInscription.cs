/*
 * Carries one processing message from a registration transaction: application code, sequence
 * number, severity code, and the message text in French and in English. It is exposed to COM
 * through IMessageTraitementInscription.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Message de traitement d'une transaction d'inscription.
    /// </summary>
    [Guid("7CD9D1D0-B0F5-49C6-8E19-E5AB297BE019")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "MessageTraitementInscription")]
    public class MessageTraitementInscription : IMessageTraitementInscription
    {
        [DataMember(Name = "codeApplication", IsRequired = false)]
        public string CodeApplication { get; set; }

        /// <summary>
        /// NoSequentielMessage is a non-nullable int, so a message without noSequentielMessage
        /// reads as 0.
        /// </summary>
        [DataMember(Name = "noSequentielMessage", IsRequired = false)]
        public int NoSequentielMessage { get; set; }

        [DataMember(Name = "codeSeverite", IsRequired = false)]
        public string CodeSeverite { get; set; }

        [DataMember(Name = "texteMessageFrancais", IsRequired = false)]
        public string TexteMessageFrancais { get; set; }

        [DataMember(Name = "texteMessageAnglais", IsRequired = false)]
        public string TexteMessageAnglais { get; set; }
    }
}
