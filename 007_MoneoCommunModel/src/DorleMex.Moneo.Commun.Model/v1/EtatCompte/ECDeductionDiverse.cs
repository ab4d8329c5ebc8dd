/*
 * Holds one miscellaneous deduction row of an account statement, with a numeric code, an amount
 * and the originating account number. Code, Montant and NumeroCompteOrigine are required ints, so
 * a payload missing any of them fails deserialization. The message, the registration date text and
 * the nullable retroactivity flag may all be absent.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    /// <summary>
    /// The column numbers skip 3, 7 and 9 to 11; they only record source columns and set no
    /// serialization order.
    /// </summary>
    [DataContract(Name = "ECDeductionDiverse")]
    public class ECDeductionDiverse
    {
        /// <summary>
        /// Colonne 2
        /// </summary>
        [DataMember(Name = "code", IsRequired = true)]
        public int Code { get; set; }
        /// <summary>
        /// Colonne 4
        /// </summary>
        [DataMember(Name = "montant", IsRequired = true)]
        public int Montant { get; set; }
        /// <summary>
        /// Colonne 5
        /// </summary>
        [DataMember(Name = "messageExplicatif", IsRequired = false)]
        public string MessageExplicatif { get; set; }
        /// <summary>
        /// Colonne 6
        /// </summary>
        [DataMember(Name = "dateEnregistrement", IsRequired = false)]
        public string DateEnregistrement { get; set; }
        /// <summary>
        /// Colonne 8
        /// </summary>
        [DataMember(Name = "numeroCompteOrigine", IsRequired = true)]
        public int NumeroCompteOrigine { get; set; }
        /// <summary>
        /// Colonne 12
        /// </summary>
        [DataMember(Name = "retroactivite", IsRequired = false)]
        public bool? Retroactivite { get; set; }
    }
}
