using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique des factures de rémunération mixte d'un professionnel, envoyé à Azure Service Bus.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BAEF6658-E2B6-4795-91DD-C862B029E42D")]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFacturesMixte")]
    public class HistoriqueFacturesMixte : HistoriqueFacturesVacation, IHistoriqueFacturesMixte
    {
        private List<HistoriqueFactureMixte> _historique = new List<HistoriqueFactureMixte>();

        /// <summary>
        /// Liste des historiques
        /// </summary>
        [DataMember(Name = "historiqueFactures", IsRequired = true)]
        public HistoriqueFactureMixte[] Historique
        {
            get
            {
                if (_historique.Count > 0)
                    return _historique.ToArray();
                else
                    return null;
            }
        }

        public int CountHistoriques
        {
            get { return _historique.Count; }
        }

        public void AddHistoriqueFactureMixte(HistoriqueFactureMixte item)
        {
            _historique.Add(item);
        }
    }
}
