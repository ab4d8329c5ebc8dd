/*
 * Groups hourly-rate invoice history entries under an agency identifier and a professional.
 * Entries are appended one by one and read back as an array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("B8880099-74CF-4835-9B72-E944D9A86E6B")]
    public interface IHistoriqueFacturesTarifHoraire
    {
        string IdAgence { get; set; }
        ProfessionnelLot Professionnel { get; set; }
        HistoriqueFactureTarifHoraire[] Historique { get; }
        void AddHistoriqueFactureTarifHoraire(HistoriqueFactureTarifHoraire item);
        /// <summary>
        /// This count lets a COM caller size a loop without reading the Historique array first.
        /// </summary>
        int CountHistoriques { get; }
    }
}
