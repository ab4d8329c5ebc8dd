/*
 * One paid invoice line within an account statement, exchanged through a data contract under the
 * element names given in each DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.EtatCompte
{
    [DataContract(Name = "ECLigneFacturePaiement")]
    public class ECLigneFacturePaiement
    {
        /// <summary>
        /// Every member is IsRequired, so data contract deserialization rejects input that lacks
        /// any one of these five elements.
        /// </summary>
        [DataMember(Name = "numeroLigne", IsRequired = true)] public int NumeroLigne { get; set; }
        [DataMember(Name = "dateService", IsRequired = true)] public DateTime DateService { get; set; }
        [DataMember(Name = "datePaiement", IsRequired = true)] public DateTime DatePaiement { get; set; }
        [DataMember(Name = "montantPaye", IsRequired = true)] public int MontantPaye { get; set; }
        [DataMember(Name = "formule", IsRequired = true)] public string Formule { get; set; }
    }
}
