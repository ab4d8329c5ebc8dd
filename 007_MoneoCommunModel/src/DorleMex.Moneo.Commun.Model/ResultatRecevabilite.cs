using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// Resultat de la recevabilite.
    /// </summary>
    [DataContract(Name = "ResultatRecevabilite")]
    public class ResultatRecevabilite
    {
        /// <summary>
        /// Obtient ou définit le numero de facture RAMQ.
        /// </summary>
        [DataMember(Name = "numeroFactureRamq", IsRequired = false)]
        public long? NumeroFactureRamq { get; set; }
        /// <summary>
        /// Obtient ou définit le jeton de communication.
        /// </summary>
        [DataMember(Name = "jetonCommunication", IsRequired = false)]
        public long? JetonCommunication { get; set; }
        /// <summary>
        /// Obtient ou définit le statut de la recevabilite.
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = true)]
        public string StatutRecevabilite { get; set; }
        /// <summary>
        /// Obtient ou définit les lignes de detail de recevabilite.
        /// </summary>
        [DataMember(Name = "lignes", IsRequired = false)]
        public List<DetailRecevabiliteLigne> Lignes { get; set; }
        /// <summary>
        /// Obtient ou définit les messages explicatifs lements de la facture.
        /// </summary>
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }
        /// <summary>
        /// Obtient ou définit la date et de l'heure a laquelle la demande a ete envoyee a la RAMQ pour le controle de recevabilite.
        /// </summary>
        [DataMember(Name = "dateHeureEnvoiRamq", IsRequired = false)]
        public DateTimeOffset? DateHeureEnvoiRamq { get; set; }
    }
}
