/*
 * Data contract for an account statement: three required identifying fields, optional dates kept
 * as strings, and optional sections, each either a single object or a list of detail records. The
 * DataMember names set the wire names independently of the property names. No member sets Order,
 * so DataContractSerializer writes them in alphabetical order of those names, not in declaration
 * order.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    /// <summary>
    /// The contract name is fixed, so renaming the class does not change the element name; no
    /// Namespace is given, so the default derived from the CLR namespace applies.
    /// </summary>
    [DataContract(Name = "EtatCompte")]
    public class EtatCompte
    {
        #region proprietes
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }
        /// <summary>
        /// IsRequired makes deserialization fail when this element is missing; being an int, it
        /// cannot carry an empty value.
        /// </summary>
        [DataMember(Name = "numeroAgence", IsRequired = true)]
        public int NumeroAgence { get; set; }
        [DataMember(Name = "numeroPaiement", IsRequired = true)]
        public int NumeroPaiement { get; set; }
        /// <summary>
        /// Dates are carried as raw strings; no format is checked or parsed in this class.
        /// </summary>
        [DataMember(Name = "dateEtatCompte", IsRequired = true)]
        public string DateEtatCompte { get; set; }
        [DataMember(Name = "dateCoupurePapier", IsRequired = false)]
        public string DateCoupurePapier { get; set; }
        [DataMember(Name = "dateCoupureTelecom", IsRequired = false)]
        public string DateCoupureTelecom { get; set; }
        /// <summary>
        /// Optional sections have no initializer, so any that are absent from the input stay null
        /// and must be checked before use.
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = false)]
        public ECProfessionnel Professionnel { get; set; }
        [DataMember(Name = "messages", IsRequired = false)]
        public List<string> Messages { get; set; }
        [DataMember(Name = "montantsBruts", IsRequired = false)]
        public List<ECMontantBrut> MontantsBruts { get; set; }
        [DataMember(Name = "coupuresPlafond", IsRequired = false)]
        public List<ECCoupurePlafond> CoupuresPlafond { get; set; }
        [DataMember(Name = "saisies", IsRequired = false)]
        public List<ECSaisie> Saisies { get; set; }
        [DataMember(Name = "deductionsDiverses", IsRequired = false)]
        public List<ECDeductionDiverse> DeductionsDiverses { get; set; }
        [DataMember(Name = "cotisationsFederation", IsRequired = false)]
        public List<ECCotisationFederation> CotisationsFederation { get; set; }
        /// <summary>
        /// The property name is singular while the wire name is plural; renaming the property does
        /// not change the contract, but changing the Name does.
        /// </summary>
        [DataMember(Name = "transfertsSolde", IsRequired = false)]
        public List<ECTransfertSolde> TransfertSolde { get; set; }
        /// <summary>
        /// Single-object sections such as this one, Soldes, MontantNet and
        /// MontantCumulatifCotisationFederation hold one record per statement, whereas the list
        /// sections can hold several.
        /// </summary>
        [DataMember(Name = "interetsEtAvances", IsRequired = false)]
        public ECInteretsEtAvances InteretsEtAvances { get; set; }
        [DataMember(Name = "soldes", IsRequired = false)]
        public ECSolde Soldes { get; set; }
        [DataMember(Name = "montantNet", IsRequired = false)]
        public ECMontantNet MontantNet { get; set; }
        [DataMember(Name = "cotisationsClinicien", IsRequired = false)]
        public List<ECCotisationClinicien> CotisationsClinicien { get; set; }
        [DataMember(Name = "montantCumulatifCotisationFederation", IsRequired = false)]
        public ECMontantCumulatifCotisationFederation MontantCumulatifCotisationFederation { get; set; }
        [DataMember(Name = "facturesReglees", IsRequired = false)]
        public List<ECFactureReglee> FacturesReglees { get; set; }
        [DataMember(Name = "facturesMontantPayeDifferent", IsRequired = false)]
        public List<ECFactureMontantPayeDifferent> FacturesMontantPayeDifferent { get; set; }
        [DataMember(Name = "facturesMontantPayeModifie", IsRequired = false)]
        public List<ECFactureMontantPayeModifie> FacturesMontantPayeModifie { get; set; }
        [DataMember(Name = "facturesRetenues", IsRequired = false)]
        public List<ECFactureRetenue> FacturesRetenues { get; set; }
        [DataMember(Name = "facturesAttenteRevision", IsRequired = false)]
        public List<ECFactureAttenteRevision> FacturesAttenteRevision { get; set; }
        [DataMember(Name = "remboursementsPersonneAssuree", IsRequired = false)]
        public List<ECRemboursementPersonneAssuree> RemboursementsPersonneAssuree { get; set; }
        /// <summary>
        /// Explanatory messages and their texts arrive in separate lists; this class does not link
        /// entries between them.
        /// </summary>
        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public List<ECMessageExplicatif> MessagesExplicatifs { get; set; }
        [DataMember(Name = "detailsProfessionnels", IsRequired = false)]
        public List<ECDetailProfessionnel> DetailsProfessionnels { get; set; }
        [DataMember(Name = "detailsBeneficiaires", IsRequired = false)]
        public List<ECDetailBeneficiaire> DetailsBeneficiaires { get; set; }
        [DataMember(Name = "detailsReglements", IsRequired = false)]
        public List<ECDetailReglement> DetailsReglements { get; set; }
        [DataMember(Name = "textesMessagesExplicatifs", IsRequired = false)]
        public List<ECTexteMessageExplicatif> TextesMessagesExplicatifs { get; set; }
        [DataMember(Name = "textesCodesTransactions", IsRequired = false)]
        public List<ECTexteCodeTransaction> TextesCodesTransactions { get; set; }
        #endregion
    }
}
