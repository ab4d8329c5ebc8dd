using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Historique des factures de tarif horaire d'un professionnel, envoyé à Azure Service Bus.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("168CD3E8-7BD7-412C-8D9C-A5B52B2C4BB0")]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFacturesTarifHoraire")]
    public class HistoriqueFacturesTarifHoraire : HistoriqueFacturesVacation, IHistoriqueFacturesTarifHoraire
    {
        private List<HistoriqueFactureTarifHoraire> _historique = new List<HistoriqueFactureTarifHoraire>();

        /// <summary>
        /// Liste des historiques
        /// </summary>
        [DataMember(Name = "historiqueFactures", IsRequired = true)]
        public HistoriqueFactureTarifHoraire[] Historique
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

        public void AddHistoriqueFactureTarifHoraire(HistoriqueFactureTarifHoraire item)
        {
            _historique.Add(item);
        }
    }
}
