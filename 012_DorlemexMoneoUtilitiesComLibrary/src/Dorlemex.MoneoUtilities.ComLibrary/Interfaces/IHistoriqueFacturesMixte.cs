/*
 * Groups mixed invoice history entries under an agency identifier and a professional. Entries are
 * added one at a time and read back as an array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("C286F07E-9EFC-4081-982E-3105681916F5")]
    public interface IHistoriqueFacturesMixte
    {
        string IdAgence { get; set; }
        ProfessionnelLot Professionnel { get; set; }
        HistoriqueFactureMixte[] Historique { get; }
        void AddHistoriqueFactureMixte(HistoriqueFactureMixte item);
        /// <summary>
        /// This count lets COM callers size a loop without reading the Historique array.
        /// </summary>
        int CountHistoriques { get; }
    }
}
