/*
 * A professional's payments in the account statement breakdown: license, account type, optional
 * administrative account number and an array of ECPaiement. It repeats ECPaiement's
 * count-plus-indexed-getter pattern one level up, so a COM client reads PaiementsCount, calls
 * GetPaiement, then walks each payment's lines.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Paiements d'un professionnel dans l'explication du calcul de l'état de compte.
    /// </summary>
    [Guid("FA120827-A448-4DF3-AD85-9DEB7F86C6A9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ECProfessionnel")]
    public class ECProfessionnel : IECProfessionnel
    {
        [DataMember(Name = "numeroLicence", IsRequired = false)]
        public string Licence { get; set; }

        [DataMember(Name = "typeCompteProfessionnel", IsRequired = false)]
        public string TypeCompteProfessionnel { get; set; }

        [DataMember(Name = "numeroCompteAdministratif", IsRequired = false)]
        public int? NumeroCompteAdministratif { get; set; }

        /// <summary>
        /// String view of the nullable account number for COM callers, converting through
        /// ParseUtils in both directions. It has no DataMember, so it is not serialized.
        /// </summary>
        public string StrNumeroCompteAdministratif { get { return ParseUtils.ToString(NumeroCompteAdministratif); } set { NumeroCompteAdministratif = ParseUtils.ToNullableInt(value); } }

        [DataMember(Name = "paiements", IsRequired = false)]
        public ECPaiement[] Paiements { get; set; }

        /// <summary>
        /// Returns 0 for a null array, and GetPaiement below has no bounds check.
        /// </summary>
        public int PaiementsCount { get { return Paiements == null ? 0 : Paiements.Count(); } }

        public ECPaiement GetPaiement(int index)
        {
            return Paiements[index];
        }
    }
}
