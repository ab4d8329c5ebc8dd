/*
 * Holds one per-professional detail line of an account statement, mirroring ECDetailBeneficiaire
 * member for member, except that only the request number is required.
 */
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    [DataContract(Name = "ECDetailProfessionnel")]
    public class ECDetailProfessionnel
    {
        [DataMember(Name = "indicateurHospitalisationCSST", IsRequired = false)]
        public string IndicateurHospitalisationCSST { get; set; }
        [DataMember(Name = "numeroDemande", IsRequired = true)]
        public int NumeroDemande { get; set; }
        /// <summary>
        /// Every string member here, including the reception date kept as unparsed text, is null
        /// when the payload omits it.
        /// </summary>
        [DataMember(Name = "dateDeReception", IsRequired = false)]
        public string DateDeReception { get; set; }
        [DataMember(Name = "acte", IsRequired = false)]
        public string Acte { get; set; }
        [DataMember(Name = "typeDeMesureIncitatives", IsRequired = false)]
        public string TypeDeMesureIncitatives { get; set; }
        [DataMember(Name = "beneficiaire", IsRequired = false)]
        public string Beneficiaire { get; set; }
        /// <summary>
        /// CodeTransaction, CodeMessageExplicatif and MontantPaye are optional plain ints, so when
        /// absent they deserialize as 0, and a caller cannot tell a missing code or amount from an
        /// actual 0.
        /// </summary>
        [DataMember(Name = "codeTransaction", IsRequired = false)]
        public int CodeTransaction { get; set; }
        [DataMember(Name = "codeMessageExplicatif", IsRequired = false)]
        public int CodeMessageExplicatif { get; set; }
        [DataMember(Name = "montantPaye", IsRequired = false)]
        public int MontantPaye { get; set; }
        [DataMember(Name = "numeroLigneDeReference", IsRequired = false)]
        public string NumeroLigneDeReference { get; set; }
        [DataMember(Name = "numeroAttestation", IsRequired = false)]
        public string NumeroAttestation { get; set; }
    }
}
