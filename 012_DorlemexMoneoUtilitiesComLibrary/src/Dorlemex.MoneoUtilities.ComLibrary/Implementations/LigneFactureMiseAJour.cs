using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Ligne d'une facture mise à jour : une ligne saisie plus sa recevabilité et ses montants.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D45F0089-60A9-475D-8982-D60F5A32D78D")]
    [ComVisible(true)]
    [DataContract(Name = "LigneFactureMiseAJour")]
    public class LigneFactureMiseAJour : LigneFactureSaisie, ILigneFactureMiseAJour
    {
        #region Properties

        /// <summary>
        /// Statut du recevabilite
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite { get; set; }

        /// <summary>
        /// Formule Calcul
        /// </summary>
        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        public string FormuleCalcul { get; set; }

        /// <summary>
        /// Montant Preliminaire
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        public decimal? MontantPreliminaire { get; set; }

        public string StrMontantPreliminaire { get { return ParseUtils.ToString(MontantPreliminaire); } set { MontantPreliminaire = ParseUtils.ToNullableDecimal(value); } }

        /// <summary>
        /// Montant paye
        /// </summary>
        [DataMember(Name = "montantPaye", IsRequired = false)]
        public decimal? MontantPaye { get; set; }

        public string StrMontantPaye { get { return ParseUtils.ToString(MontantPaye); } set { MontantPaye = ParseUtils.ToNullableDecimal(value); } }

        #endregion
    }
}
