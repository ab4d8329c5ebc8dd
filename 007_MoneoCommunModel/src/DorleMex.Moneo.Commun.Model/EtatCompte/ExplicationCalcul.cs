/*
 * Root of an account-statement explanation: an agency id, the statement date, the period and a
 * list of ECProfessionnel, each holding ECPaiement entries that in turn hold
 * ECLigneFacturePaiement lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.EtatCompte
{
    [DataContract(Name = "ExplicationCalcul")]
    public class ExplicationCalcul
    {
        [DataMember(Name = "idAgence", IsRequired = true)] public int IdAgence { get; set; }
        /// <summary>
        /// The statement date is a string while the other dates are DateTime, so its format is not
        /// checked during deserialization.
        /// </summary>
        [DataMember(Name = "dateEtatCompte", IsRequired = true)] public string DateEtatCompte { get; set; }
        /// <summary>
        /// Optional but not nullable: when absent it keeps default(DateTime), which is
        /// DateTime.MinValue, because data contract deserialization runs no constructor.
        /// </summary>
        [DataMember(Name = "dateCoupure", IsRequired = false)] public DateTime DateCoupure { get; set; }
        [DataMember(Name = "debutPeriode", IsRequired = true)] public DateTime DebutPeriode { get; set; }
        [DataMember(Name = "finPeriode", IsRequired = true)] public DateTime FinPeriode { get; set; }
        [DataMember(Name = "professionnels", IsRequired = false)] public List<ECProfessionnel> Professionnels { get; set; }
    }
}
