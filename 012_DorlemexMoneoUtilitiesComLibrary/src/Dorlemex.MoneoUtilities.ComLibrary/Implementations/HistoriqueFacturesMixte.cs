using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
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
    public class HistoriqueFacturesMixte : HistoriqueFacturesVacation<HistoriqueFactureMixte>, IHistoriqueFacturesMixte
    {
        /// <summary>
        /// Typed entry point for COM callers, because the generic base is not COM visible and its
        /// AjouterHistorique is protected.
        /// </summary>
        public void AddHistoriqueFactureMixte(HistoriqueFactureMixte item)
        {
            AjouterHistorique(item);
        }
    }
}
