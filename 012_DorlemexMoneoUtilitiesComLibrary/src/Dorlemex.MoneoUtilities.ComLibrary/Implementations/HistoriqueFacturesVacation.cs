using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique des factures de vacation d'un professionnel, commun aux rémunérations mixtes et aux tarifs horaires.
    /// </summary>
    /// <typeparam name="T">Historique d'une facture (mixte ou tarif horaire)</typeparam>
    [ComVisible(false)]
    [DataContract(Name = "HistoriqueFacturesVacation")]
    public abstract class HistoriqueFacturesVacation<T>
    {
        /// <summary>
        /// Only AjouterHistorique adds to this list, and nothing in this class removes from it.
        /// </summary>
        private ListeTableau<T> _historique = new ListeTableau<T>();

        /// <summary>
        /// Liste des historiques
        /// </summary>
        [DataMember(Name = "historiqueFactures", IsRequired = true)]
        public T[] Historique
        {
            // Required member, so a payload without historiqueFactures fails deserialization.
            get { return _historique.Tableau; }
        }

        /// <summary>
        /// Not a data member, so it is never serialized. It is for callers that index through
        /// Historique.
        /// </summary>
        public int CountHistoriques
        {
            get { return _historique.Count; }
        }

        /// <summary>
        /// Id Agence
        /// </summary>
        [DataMember(Name = "idAgence", IsRequired = true)]
        public string IdAgence { get; set; }

        /// <summary>
        /// ProfessionnelLot
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true)]
        public ProfessionnelLot Professionnel { get; set; }

        /// <summary>
        /// Ajoute l'historique d'une facture
        /// </summary>
        protected void AjouterHistorique(T item)
        {
            // Protected so that each subclass exposes its own typed add method for COM.
            _historique.Add(item);
        }
    }
}
