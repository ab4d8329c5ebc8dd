/*
 * Admissibility result for an attestation, whose status is computed from its explanatory messages
 * rather than stored.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.Recevabilite
{
    [DataContract(Name = "Recevabilite")]
    public class Recevabilite
    {
        #region Constantes

        private const string _Recevable = "recevable";
        private const string _NonRecevable = "nonRecevable";

        #endregion


        #region Constructeurs

        /// <summary>
        /// Starts with an empty message list, so a new instance reports recevable until a message
        /// is added.
        /// </summary>
        public Recevabilite()
        {
            MessagesExplicatifs = new List<MessageExplicatifRecevabilite>();
        }

        #endregion


        #region Proprietes

        /// <summary>
        /// This class has no JsonProperty attributes, so JSON names come from the DataMember names.
        /// </summary>
        [DataMember(Name = "attestation", IsRequired = true)]
        public int Attestation { get; set; }

        [DataMember(Name = "nce", IsRequired = false)]
        public int? Nce { get; set; }

        /// <summary>
        /// Devrait être déterminé à partir de la variable MessagesExplicatifs.
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite
        {
            // Getter only: a null or empty MessagesExplicatifs gives recevable, and one or more
            // messages give nonRecevable; for example, a list of two messages yields nonRecevable.
            get
            {
                if (MessagesExplicatifs != null && MessagesExplicatifs.Count > 0)
                    return _NonRecevable;
                else
                    return _Recevable;
            }
        }

        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public List<MessageExplicatifRecevabilite> MessagesExplicatifs { get; set; }

        #endregion
    }
}
