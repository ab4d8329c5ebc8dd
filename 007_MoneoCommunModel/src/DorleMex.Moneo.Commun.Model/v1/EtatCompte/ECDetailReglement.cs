/*
 * Models one settlement detail line of an account statement together with its optional typed
 * extensions. ECDetailReglement carries the common columns, from the sequence numbers and type
 * codes through the dates, transaction code and interest, followed by one reference for each
 * sub-detail type. ECDetailReglementM2 is the only extension whose members are defined here. Every
 * sub-detail reference is optional and stays null when the payload omits it, and nothing in these
 * classes checks which of them matches TypeReglement or TypeLigneDetail.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorleMex.Moneo.Commun.Model.v1.EtatCompte
{
    /// <summary>
    /// SequenceReglement, SequenceDetailReglement, the two type codes and NumeroDemande are the
    /// only required members. Optional ints such as NumeroDemandeReferencePart1 and Part2,
    /// CodeTransaction, MontantInteret and NumeroAttestation read as 0 when absent, and
    /// CodesMessageExplicatif stays null rather than becoming an empty list. NumeroAttestation is
    /// an int here, unlike the string of the same name in ECDetailBeneficiaire. No DataMember sets
    /// Order, so DataContractSerializer writes members alphabetically by data-member name rather
    /// than in column order.
    /// </summary>
    [DataContract(Name = "ECDetailReglement")]
    public class ECDetailReglement
    {
        /// <summary>
        /// Colonne 2
        /// </summary>
        [DataMember(Name = "sequenceReglement", IsRequired = true)]
        public int SequenceReglement { get; set; }
        /// <summary>
        /// Colonne 3
        /// </summary>
        [DataMember(Name = "sequenceDetailReglement", IsRequired = true)]
        public int SequenceDetailReglement { get; set; }
        /// <summary>
        /// Colonne 4
        /// </summary>
        [DataMember(Name = "typeReglement", IsRequired = true)]
        public string TypeReglement { get; set; }
        /// <summary>
        /// Colonne 5
        /// </summary>
        [DataMember(Name = "typeLigneDetail", IsRequired = true)]
        public string TypeLigneDetail { get; set; }
        /// <summary>
        /// Colonne 6
        /// </summary>
        [DataMember(Name = "numeroDemande", IsRequired = true)]
        public int NumeroDemande { get; set; }
        /// <summary>
        /// Colonne 7
        /// </summary>
        [DataMember(Name = "dateDebutPeriode", IsRequired = false)]
        public string DateDebutPeriode { get; set; }
        /// <summary>
        /// Colonne 8
        /// </summary>
        [DataMember(Name = "dateFinPeriode", IsRequired = false)]
        public string DateFinPeriode { get; set; }
        /// <summary>
        /// Colonne 9
        /// </summary>
        [DataMember(Name = "dateDeReception", IsRequired = false)]
        public string DateDeReception { get; set; }
        /// <summary>
        /// Colonne 10
        /// </summary>
        [DataMember(Name = "numeroDemandeReferencePart1", IsRequired = false)]
        public int NumeroDemandeReferencePart1 { get; set; }
        /// <summary>
        /// Colonne 11
        /// </summary>
        [DataMember(Name = "numeroDemandeReferencePart2", IsRequired = false)]
        public int NumeroDemandeReferencePart2 { get; set; }
        /// <summary>
        /// Colonne 12
        /// </summary>
        [DataMember(Name = "codeTransaction", IsRequired = false)]
        public int CodeTransaction { get; set; }
        /// <summary>
        /// Colonne 13
        /// </summary>
        [DataMember(Name = "libelleCodeTransaction", IsRequired = false)]
        public string LibelleCodeTransaction { get; set; }
        /// <summary>
        /// Colonne 14
        /// </summary>
        [DataMember(Name = "codesMessageExplicatif", IsRequired = false)]
        public List<int> CodesMessageExplicatif { get; set; }
        /// <summary>
        /// Colonne 15
        /// </summary>
        [DataMember(Name = "montantInteret", IsRequired = false)]
        public int MontantInteret { get; set; }
        /// <summary>
        /// Colonne 16
        /// </summary>
        [DataMember(Name = "numeroAttestation", IsRequired = false)]
        public int NumeroAttestation { get; set; }
        /// <summary>
        /// The ten sub-detail references from here down are optional reference types, so each one
        /// is null unless its element is present, and code that reads one must check for null
        /// first.
        /// </summary>
        [DataMember(Name = "detailReglementM2", IsRequired = false)]
        public ECDetailReglementM2 DetailReglementM2 { get; set; }
        [DataMember(Name = "detailReglementV2", IsRequired = false)]
        public ECDetailReglementV2 DetailReglementV2 { get; set; }
        [DataMember(Name = "detailReglementV3", IsRequired = false)]
        public ECDetailReglementV3 DetailReglementV3 { get; set; }
        [DataMember(Name = "detailReglementV4", IsRequired = false)]
        public ECDetailReglementV4 DetailReglementV4 { get; set; }
        [DataMember(Name = "detailReglementR2", IsRequired = false)]
        public ECDetailReglementR2 DetailReglementR2 { get; set; }
        [DataMember(Name = "detailReglementR3", IsRequired = false)]
        public ECDetailReglementR3 DetailReglementR3 { get; set; }
        [DataMember(Name = "detailReglementE2", IsRequired = false)]
        public ECDetailReglementE2 DetailReglementE2 { get; set; }
        [DataMember(Name = "detailReglementX2", IsRequired = false)]
        public ECDetailReglementX2 DetailReglementX2 { get; set; }
        [DataMember(Name = "detailReglementX3", IsRequired = false)]
        public ECDetailReglementX3 DetailReglementX3 { get; set; }
        [DataMember(Name = "detailReglementF2", IsRequired = false)]
        public ECDetailReglementF2 DetailReglementF2 { get; set; }
    }

    /// <summary>
    /// Extension for incentive-measure settlement lines: the type and element codes with their
    /// labels, the amount paid with a day count, and the period bounds, all required.
    /// </summary>
    [DataContract(Name = "ECDetailReglementM2")]
    public class ECDetailReglementM2
    {
        [DataMember(Name = "typeMesureIncitative", IsRequired = true)]
        public string TypeMesureIncitative { get; set; }
        [DataMember(Name = "libelleMesureIncitative", IsRequired = true)]
        public string LibelleMesureIncitative { get; set; }
        [DataMember(Name = "elementMesureIncitative", IsRequired = true)]
        public string ElementMesureIncitative { get; set; }
        [DataMember(Name = "libelleElementMesureIncitative", IsRequired = true)]
        public string LibelleElementMesureIncitative { get; set; }
        /// <summary>
        /// MontantPaye and NombreDeJour are required ints, so a payload missing either one fails
        /// deserialization instead of silently producing 0.
        /// </summary>
        [DataMember(Name = "montantPaye", IsRequired = true)]
        public int MontantPaye { get; set; }
        [DataMember(Name = "nombreDeJour", IsRequired = true)]
        public int NombreDeJour { get; set; }
        /// <summary>
        /// The considered and previously considered amounts and day counts are optional plain ints,
        /// so an absent value becomes 0, and a 0 here may mean either none or not sent. Reference
        /// is optional text and stays null when absent.
        /// </summary>
        [DataMember(Name = "montantConsidere", IsRequired = false)]
        public int MontantConsidere { get; set; }
        [DataMember(Name = "nombreDeJoursConsidere", IsRequired = false)]
        public int NombreDeJoursConsidere { get; set; }
        [DataMember(Name = "montantConsidereAnterieurement", IsRequired = false)]
        public int MontantConsidereAnterieurement { get; set; }
        [DataMember(Name = "nombreDeJoursConsidereAnterieurement", IsRequired = false)]
        public int NombreDeJoursConsidereAnterieurement { get; set; }
        [DataMember(Name = "reference", IsRequired = false)]
        public string Reference { get; set; }
        /// <summary>
        /// The period start and end are required but kept as strings, and nothing here parses them
        /// or checks that the start does not come after the end.
        /// </summary>
        [DataMember(Name = "dateDebutPeriodeMesureIncitative", IsRequired = true)]
        public string DateDebutPeriodeMesureIncitative { get; set; }
        [DataMember(Name = "dateFinPeriodeMesureIncitative", IsRequired = true)]
        public string DateFinPeriodeMesureIncitative { get; set; }
    }
}
