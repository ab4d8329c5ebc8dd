using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Demande d'un lot de vacation, commune aux demandes de rémunération mixte et de tarif horaire.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "DemandeLotVacation")]
    public abstract class DemandeLotVacation
    {
        /// <summary>
        /// Single backing store for MessagesExplicatifs. The wire format stays an array while
        /// callers can still append one item at a time.
        /// </summary>
        private ListeTableau<MessageExplicatif> _messageExplicatifs = new ListeTableau<MessageExplicatif>();

        /// <summary>
        /// Distingue l'exercice d'un contexte professionnel.
        /// </summary>
        [DataMember(Name = "idClient", IsRequired = false)]
        public string IdClient { get; set; }

        /// <summary>
        /// Identifiant unique de la facture référencé par le client de l’API.
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        /// <summary>
        ///     Date/heure de l’envoi du lot de factures à la RAMQ (format : 'yyyy-MM-dd:hh:mm:ss')
        /// </summary>
        [DataMember(Name = "dateHeureEnvoiRamq", IsRequired = false)]
        public string DateHeureEnvoiRamq { get; set; }

        /// <summary>
        ///     Date du début de la période de facturation en cours.
        ///     Format : AAAA-MM-JJ
        /// </summary>
        [DataMember(Name = "dateCoupure", IsRequired = false)]
        public string DateCoupure { get; set; }

        /// <summary>
        ///     Statut de la recevabilité finale de la facture
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite { get; set; }

        /// <summary>
        ///     Numéro d'attestation du lot
        /// </summary>
        [DataMember(Name = "attestation", IsRequired = false)]
        public int Attestation { get; set; }

        /// <summary>
        ///     Numéro de contrôle de l'échange
        /// </summary>
        [DataMember(Name = "nce", IsRequired = false)]
        public int Nce { get; set; }

        /// <summary>
        ///     Description du détail de la recevabilité de la facture
        /// </summary>
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public MessageExplicatif[] MessagesExplicatifs
        {
            get { return _messageExplicatifs.Tableau; }
            set { _messageExplicatifs.Tableau = value; }
        }

        /// <summary>
        /// Read from the same list as MessagesExplicatifs, so both stay in step.
        /// </summary>
        public int CountMessagesExplicatifs
        {
            get { return _messageExplicatifs.Count; }
        }

        /// <summary>
        /// Reads through the Tableau array rather than the list.
        /// </summary>
        public MessageExplicatif GetMessageExplicatif(int index)
        {
            return MessagesExplicatifs[index];
        }

        /// <summary>
        /// Appends to the backing list, and the next read of MessagesExplicatifs includes the item.
        /// </summary>
        public void AddMessagesExplicatif(MessageExplicatif item)
        {
            _messageExplicatifs.Add(item);
        }
    }
}
