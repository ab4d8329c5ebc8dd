using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Linq;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    ///     Informations liées à la prise en charge du patient à la fin de la transaction AddPresence
    /// </summary>
    [Guid("2115C393-075A-485C-A504-92EB4320037D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "PreFacture")]
    public class PreFacture : IPreFacture
    {
        /// <summary>
        /// Starts both lists empty rather than null, so a freshly built instance reports zero lines
        /// and zero diagnostics. The DataContract serializers do not run this constructor when
        /// reading a payload. After deserialization either array can still be null if its member
        /// was absent.
        /// </summary>
        public PreFacture()
        {
            Lignes = new LignePreFacture[0];
            Diagnostics = new Diagnostic[0];
        }

        /// <summary>
        ///     Date de fin de prise en Charge CSST ou CNESST
        /// </summary>
        [DataMember(Name = "dateCsst", IsRequired = false)]
        public string DateCsst { get; set; }

        /// <summary>
        ///     Date de début de l’événement nécessitant des produits d’usage personnel
        /// </summary>
        [DataMember(Name = "dateEvenementDPA", IsRequired = false)]
        public string DateEvenementDPA { get; set; }

        /// <summary>
        ///     Date de début de l’événement nécessitant des dispositifs médicaux
        /// </summary>
        [DataMember(Name = "dateEvenementDDM", IsRequired = false)]
        public string DateEvenementDDM { get; set; }

        /// <summary>
        ///     Date d'entrée d'un inscrit dans un lieu (ex: CHSLD)
        ///     Format « yyyy-MM-dd »
        /// </summary>
        [DataMember(Name = "dateEntree", IsRequired = false)]
        public string DateEntree { get; set; }

        /// <summary>
        ///     Date de sortie d'un inscrit dans un lieu (ex: CHSLD)
        ///     Format « yyyy-MM-dd »
        /// </summary>
        [DataMember(Name = "dateSortie", IsRequired = false)]
        public string DateSortie { get; set; }

        /// <summary>
        ///     Commentaire de la prise en charge
        /// </summary>
        [DataMember(Name = "note", IsRequired = false)]
        public string Note { get; set; }

        /// <summary>
        ///     Type de facture renvoyé par le service de statut de facture
        /// </summary>
        [DataMember(Name = "typePrefacture", IsRequired = false)]
        public string TypePrefacture { get; set; }

        /// <summary>
        ///     Situation du patient:
        ///         PRE = Pré-scolaire
        ///         SCO = Scolaire
        ///         SCL = Scolaire hors les murs
        ///         DOM = Soins à domicile
        ///         GCQ = Groupe de ressources communautaires
        /// </summary>
        [DataMember(Name = "situationPatient", IsRequired = false)]
        public string SituationPatient { get; set; }

        /// <summary>
        ///     Le type de facture concernée par le lieu de spécialisation (de réadaptation)
        /// </summary>
        [DataMember(Name = "typeLieuReference", IsRequired = false)]
        public string TypeLieuReference { get; set; }

        /// <summary>
        ///     Le lieu spécialisé de l’inscrit (ex : CHSLD, CLSC, Hôpital psychiatrique)
        /// </summary>
        [DataMember(Name = "lieuReference", IsRequired = false)]
        public LieuDispensation LieuReference { get; set; }

        /// <summary>
        ///     Le code postal où le service a été rendu
        /// </summary>
        [DataMember(Name = "codePostalLieuReference", IsRequired = false)]
        public string CodePostalLieuReference { get; set; }

        /// <summary>
        ///     Secteur d’activité du lieu où la présence a eu lieu. Les valeurs se retrouvent en section statistique.
        /// </summary>
        [DataMember(Name = "secteurActiviteLieuReference", IsRequired = false)]
        public SecteurActivite SecteurActiviteLieuReference { get; set; }

        /// <summary>
        ///     Emplacement du lieu où la présence a eu lieu.
        /// </summary>
        [DataMember(Name = "emplacementLieuReference", IsRequired = false)]
        public string EmplacementLieuReference { get; set; }

        /// <summary>
        ///     Spécification de l'emplacement
        /// </summary>
        [DataMember(Name = "precisionLieuLieuReference", IsRequired = false)]
        public string PrecisionLieuLieuReference { get; set; }

        /// <summary>
        ///     Spécification du secteur d’activité du lieu où la présence a eu lieu
        /// </summary>
        [DataMember(Name = "precisionSecteurLieuReference", IsRequired = false)]
        public string PrecisionSecteurLieuReference { get; set; }

        /// <summary>
        ///     Liste des diagnostics, permet l'utilisation de la prise en charge automatique
        /// </summary>
        [DataMember(Name = "diagnostics", IsRequired = false)]
        public Diagnostic[] Diagnostics { get; set; }

        /// <summary>
        ///     Liste des lignes retournées par la transaction
        /// </summary>
        [DataMember(Name = "lignes", IsRequired = false)]
        public LignePreFacture[] Lignes { get; set; }

        /// <summary>
        /// Not a DataMember, so it is computed and never serialized. It gives COM callers a bound
        /// to loop over with GetLigne. A null Lignes counts as 0, so a loop from 0 to LignesCount -
        /// 1 never touches a null array.
        /// </summary>
        public int LignesCount
        {
            get { return Lignes == null ? 0 : Lignes.Count(); }
        }

        /// <summary>
        /// Zero-based, and index must be in 0..LignesCount - 1. Outside that range the array access
        /// throws instead of returning null. There is no null check here, so with a null Lignes any
        /// index throws.
        /// </summary>
        public LignePreFacture GetLigne(int index)
        {
            return Lignes[index];
        }

        /// <summary>
        /// Same contract as LignesCount, applied to Diagnostics: never serialized, and a null array
        /// counts as 0.
        /// </summary>
        public int DiagnosticsCount
        {
            get { return Diagnostics == null ? 0 : Diagnostics.Count(); }
        }

        /// <summary>
        /// Index must be in 0..DiagnosticsCount - 1. No bounds or null check is made, so any other
        /// index throws.
        /// </summary>
        public Diagnostic GetDiagnostic(int index)
        {
            return Diagnostics[index];
        }

        /// <summary>
        ///     Inscription du patient ramenée du système d'information pour cette présence
        /// </summary>
        [DataMember(Name = "patientConsidereInscrit", IsRequired = false)]
        public string PatientConsidereInscrit { get; set; }

        /// <summary>
        ///     Vulnérabilité du patient ramenée du système d'information pour cette présence
        /// </summary>
        [DataMember(Name = "patientConsidereVulnerable", IsRequired = false)]
        public string PatientConsidereVulnerable { get; set; }
    }
}
