using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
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
    public class HistoriqueFacturesTarifHoraire : HistoriqueFacturesVacation<HistoriqueFactureTarifHoraire>, IHistoriqueFacturesTarifHoraire
    {
        /// <summary>
        /// Typed entry point for COM callers, because the generic base is not COM visible and its
        /// AjouterHistorique is protected.
        /// </summary>
        public void AddHistoriqueFactureTarifHoraire(HistoriqueFactureTarifHoraire item)
        {
            AjouterHistorique(item);
        }
    }
}
