/*
 * Extends ResultatMoneo with a list of registration records, one delegate record and a list of
 * processing messages. Each list is paired with a Count property and an index getter, so callers
 * can walk it without touching the list type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("5D9801A2-0816-4053-8CD4-6AA4BA251F79")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract (Name="ResultatGetInformationInscriptionPatient")]
    public class ResultatGetInformationInscriptionPatient : ResultatMoneo, Interfaces.IResultatGetInformationInscriptionPatient
    {
     
        [DataMember(Name = "informationsInscription", IsRequired = false)]
        public List<InformationInscription> InformationsInscription { get; set; }

        /// <summary>
        /// Returns 0 when the list is null, as happens when the key was absent, so a loop from 0 to
        /// Count-1 does not run.
        /// </summary>
        public int InformationsInscriptionCount
        {
            get
            {
                return InformationsInscription == null ? 0 : InformationsInscription.Count();
            }
        }

        /// <summary>
        /// Indexes the list directly, so only 0 to InformationsInscriptionCount-1 is valid. Any
        /// other index throws, and a null list throws NullReferenceException.
        /// </summary>
        public InformationInscription GetInformationInscription(int index)
        {
            return InformationsInscription[index];
        }

        [DataMember(Name = "informationProfessionnelDelegue", IsRequired = false)]
        public InformationProfessionnelDelegue InformationProfessionnelDelegue { get; set; }

        [DataMember(Name = "messagesTraitement", IsRequired = false)]
        public List<MessageTraitementInscription> MessagesTraitement { get; set; }

        public int MessagesTraitementCount
        {
            get
            {
                return MessagesTraitement == null ? 0 : MessagesTraitement.Count();
            }
        }

        /// <summary>
        /// Follows the same indexing rules as GetInformationInscription, bounded by
        /// MessagesTraitementCount.
        /// </summary>
        public MessageTraitementInscription GetMessageTraitement(int index)
        {
            return MessagesTraitement[index];
        }
    }
}
