/*
 * Payments for one RAMQ invoice number: the number is required and the list of
 * ECLigneFacturePaiement lines is optional.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.EtatCompte
{
    [DataContract(Name = "ECPaiement")]
    public class ECPaiement
    {
        [DataMember(Name = "numeroFactureRamq", IsRequired = true)] public long NumeroFactureRamq { get; set; }
        /// <summary>
        /// Because this member is optional, it stays null after deserialization when no lines are
        /// sent, so check it before iterating.
        /// </summary>
        [DataMember(Name = "lignes", IsRequired = false)] public List<ECLigneFacturePaiement> Lignes { get; set; }
    }
}
