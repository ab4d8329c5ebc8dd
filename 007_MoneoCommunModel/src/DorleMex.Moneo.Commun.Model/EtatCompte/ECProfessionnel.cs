/*
 * A professional's entry in the statement, identified by licence number and carrying its
 * ECPaiement list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.EtatCompte
{
    [DataContract(Name = "ECProfessionnel")]
    public class ECProfessionnel
    {
        [DataMember(Name = "numeroLicence", IsRequired = true)]
        public int NumeroLicence { get; set; }
        /// <summary>
        /// Held as text rather than as TypeCompteProfessionnelEnumeration, so any string passes
        /// deserialization.
        /// </summary>
        [DataMember(Name = "typeCompteProfessionnel", IsRequired = true)]
        public string TypeCompteProfessionnel { get; set; }
        /// <summary>
        /// Nullable and optional, so it is null when the element is absent.
        /// </summary>
        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }
        [DataMember(Name = "paiements", IsRequired = false)]
        public List<ECPaiement> Paiements { get; set; }
    }
}
