/*
 * Holds one per-beneficiary detail line of an account statement, with the same members as
 * ECDetailProfessionnel but stricter rules about which ones must be present.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    /// <summary>
    /// The request number, reception date, beneficiary, transaction code, explanatory-message code
    /// and attestation number are all required here, so DataContractSerializer rejects a line that
    /// is missing any one of them.
    /// </summary>
    [DataContract(Name = "ECDetailBeneficiaire")]
    public class ECDetailBeneficiaire
    {
        [DataMember(Name = "indicateurHospitalisationCSST", IsRequired = false)]
        public string IndicateurHospitalisationCSST { get; set; }
        [DataMember(Name = "numeroDemande", IsRequired = true)]
        public int NumeroDemande { get; set; }
        [DataMember(Name = "dateDeReception", IsRequired = true)]
        public string DateDeReception { get; set; }
        [DataMember(Name = "acte", IsRequired = false)]
        public string Acte { get; set; }
        [DataMember(Name = "typeDeMesureIncitatives", IsRequired = false)]
        public string TypeDeMesureIncitatives { get; set; }
        [DataMember(Name = "beneficiaire", IsRequired = true)]
        public string Beneficiaire { get; set; }
        [DataMember(Name = "codeTransaction", IsRequired = true)]
        public int CodeTransaction { get; set; }
        [DataMember(Name = "codeMessageExplicatif", IsRequired = true)]
        public int CodeMessageExplicatif { get; set; }
        /// <summary>
        /// MontantPaye is optional but a plain int, so an absent amount reads as 0 and cannot be
        /// told apart from an actual zero payment.
        /// </summary>
        [DataMember(Name = "montantPaye", IsRequired = false)]
        public int MontantPaye { get; set; }
        [DataMember(Name = "numeroLigneDeReference", IsRequired = false)]
        public string NumeroLigneDeReference { get; set; }
        [DataMember(Name = "numeroAttestation", IsRequired = true)]
        public string NumeroAttestation { get; set; }
    }
}
