using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using DorleMex.Moneo.Commun.Utils;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Facture mise à jour : une facture en création plus sa révision, sa recevabilité, ses montants et ses messages.
    /// </summary>
    [Guid("E30DD2D0-C2A0-4599-A507-07E736EE2E55")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FactureMiseAJour")]
    public class FactureMiseAJour : FactureCreation, IFactureMiseAJour
    {
        private ListeTableau<MessageExplicatif> _messagesExplicatifs = new ListeTableau<MessageExplicatif>();

        /// <summary>
        /// Faire une nouvelle révision (préliminaire => liquidation; liquidation => liquidation)
        /// </summary>
        [DataMember(Name = "nouvelleRevision", IsRequired = false)]
        public bool NouvelleRevision { get; set; }

        /// <summary>
        /// Les lignes de la facture (envoyées dans lignesFacture)
        /// </summary>
        LigneFactureMiseAJour[] IFactureMiseAJour.LignesFacture
        {
            get { return LignesFacture?.OfType<LigneFactureMiseAJour>().ToArray(); }
        }

        public void AddLigneFacture(LigneFactureMiseAJour item)
        {
            base.AddLigneFacture(item);
        }

        /// <summary>
        /// Code du statut de recevabilité
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite { get; set; }

        public string StrMontantTotalPreliminaire { get { return ParseUtils.ToString(MontantTotalPreliminaire); } set { MontantTotalPreliminaire = ParseUtils.ToNullableDecimal(value); } }

        public string StrMontantTotalPaye { get { return ParseUtils.ToString(MontantTotalPaye); } set { MontantTotalPaye = ParseUtils.ToNullableDecimal(value); } }

        [DataMember(Name = "montantTotalPreliminaire", IsRequired = false)]
        public decimal? MontantTotalPreliminaire { get; set; }

        [DataMember(Name = "montantTotalPaye", IsRequired = false)]
        public decimal? MontantTotalPaye { get; set; }

        [DataMember(Name = "messagesExplicatifs", IsRequired = false)]
        public MessageExplicatif[] MessagesExplicatifs
        {
            get { return _messagesExplicatifs.Tableau; }
        }

        public void AddMessagesExplicatif(MessageExplicatif item)
        {
            _messagesExplicatifs.Add(item);
        }

        /// <summary>
        /// Message à afficher à l'utilisateur.
        /// </summary>
        [DataMember(Name = "messageRamq", IsRequired = false)]
        public string MessageRamq { get; set; }

        public new void ClearLists()
        {
            base.ClearLists();
            _messagesExplicatifs.Clear();
        }
    }
}
