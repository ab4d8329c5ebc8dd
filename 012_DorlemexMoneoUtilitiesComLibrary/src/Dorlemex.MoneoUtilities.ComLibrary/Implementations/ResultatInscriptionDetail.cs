using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Contient les résultats d'une réponse à une question sur l'inscription d'un patient
    /// </summary>
    [Guid("6E7C983D-7621-4587-832A-F591740F4CEF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "resultatInscriptionDetail")]
    public class ResultatInscriptionDetail : IResultatInscriptionDetail
    {
        public ResultatInscriptionDetail()
        {
            MessagesTraitementInscription = new MessageTraitementInscription[0];
        }

        /// <summary>
        ///     Indique si la question est en rapport avec une inscription
        /// </summary>
        [DataMember(Name = "typeTransaction", IsRequired = false)]
        public string TypeTransaction { get; set; }

        /// <summary>
        ///     Retour True si le processus d'inscription s'est bien comportée
        /// </summary>
        [DataMember(Name = "success", IsRequired = true)]
        public bool Success { get; set; }

        /// <summary>
        ///     Liste des messages possible les messages d'erreurs sont possible
        /// </summary>
        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        public MessageTraitementInscription[] MessagesTraitementInscription { get; set; }

        public int MessagesTraitementInscriptionCount
        {
            get { return MessagesTraitementInscription.Count(); }
        }

        public MessageTraitementInscription GetMessageTraitementInscription(int index)
        {
            return MessagesTraitementInscription[index];
        }
    }
}
