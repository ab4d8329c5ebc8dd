/*
 * Holds the identity fields shared by patient classes: name, Nam, birth date, address, the
 * parent's identity, birth order and a list of vulnerability codes. It builds on
 * PriseEnChargePatient and is abstract and hidden from COM. The codes are kept in a ListeTableau,
 * so they can be added one by one, assigned as an array, or filled by the serializer through the
 * array property.
 */
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Identité du patient, de son parent et ses codes de vulnérabilité.
    /// Commune à Patient, PatientDetail et PatientEdition.
    /// </summary>
    [ComVisible(false)]
    [DataContract(Name = "PatientIdentite")]
    public abstract class PatientIdentite : PriseEnChargePatient
    {
        /// <summary>
        /// This is the backing list for CodeVulnerabilites. The array property, the count, and the
        /// Add, Clear and Get methods all read or change this one list.
        /// </summary>
        private ListeTableau<CodeVulnerabilite> _codeVulnerabilites = new ListeTableau<CodeVulnerabilite>();

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "prenom", IsRequired = false)]
        public string Prenom { get; set; }

        [DataMember(Name = "nam", IsRequired = false)]
        public string Nam { get; set; }

        [DataMember(Name = "dateNaissance", IsRequired = false)]
        public string DateNaissance { get; set; }

        [DataMember(Name = "adresse", IsRequired = false)]
        public Adresse Adresse { get; set; }

        [DataMember(Name = "namParent", IsRequired = false)]
        public string NamParent { get; set; }

        [DataMember(Name = "nomParent", IsRequired = false)]
        public string NomParent { get; set; }

        [DataMember(Name = "prenomParent", IsRequired = false)]
        public string PrenomParent { get; set; }

        [DataMember(Name = "dateNaissanceParent", IsRequired = false)]
        public string DateNaissanceParent { get; set; }

        /// <summary>
        /// OrdreNaissance is nullable, so a missing birth order stays null. StrOrdreNaissance
        /// exposes the same value as text through ParseUtils.
        /// </summary>
        [DataMember(Name = "ordreNaissance", IsRequired = false)]
        public int? OrdreNaissance { get; set; }

        /// <summary>
        ///     Rang de naissance du bénéficiaire
        /// </summary>
        public string StrOrdreNaissance { get { return ParseUtils.ToString(OrdreNaissance); } set { OrdreNaissance = ParseUtils.ToNullableInt(value); } }

        [DataMember(Name = "codeVulnerabilites", IsRequired = false)]
        public CodeVulnerabilite[] CodeVulnerabilites
        {
            // Returns null when no code is held; otherwise it returns a new copy of the codes.
            get { return _codeVulnerabilites.Tableau; }
            // Assigning appends rather than replaces. With code A already held, assigning [B, C]
            // leaves A, B, C, while assigning null empties the list. Call ClearCodeVulnerabilites
            // first to replace the codes.
            set { _codeVulnerabilites.Tableau = value; }
        }

        /// <summary>
        /// The count reflects every add and every appending assignment.
        /// </summary>
        public int CodeVulnerabilitesCount
        {
            get { return _codeVulnerabilites.Count; }
        }

        public void AddCodeVulnerabilite(CodeVulnerabilite item)
        {
            _codeVulnerabilites.Add(item);
        }

        public void ClearCodeVulnerabilites()
        {
            _codeVulnerabilites.Clear();
        }

        /// <summary>
        /// The index must lie between 0 and CodeVulnerabilitesCount - 1. Otherwise the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CodeVulnerabilite GetCodeVulnerabilite(int index)
        {
            return _codeVulnerabilites[index];
        }
    }
}
