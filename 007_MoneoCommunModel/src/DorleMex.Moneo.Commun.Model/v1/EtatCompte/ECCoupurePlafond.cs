/*
 * Holds one ceiling cut row of an account statement: a required start date kept as an unparsed
 * string, a required whole-number amount, and an optional explanatory message and retroactivity
 * flag.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    /// <summary>
    /// Retroactivite is bool?, so an absent flag stays null rather than false, and nothing here
    /// checks the format of the DateDebut text.
    /// </summary>
    [DataContract(Name = "ECCoupurePlafond")]
    public class ECCoupurePlafond
    {
        /// <summary>
        /// Colonne 3
        /// </summary>
        [DataMember(Name = "dateDebut", IsRequired = true)]
        public string DateDebut { get; set; }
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
        /// Colonne 12
        /// </summary>
        [DataMember(Name = "retroactivite", IsRequired = false)]
        public bool? Retroactivite { get; set; }
    }
}
