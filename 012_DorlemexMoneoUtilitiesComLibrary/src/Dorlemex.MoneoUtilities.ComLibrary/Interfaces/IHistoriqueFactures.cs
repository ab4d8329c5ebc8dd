/*
 * Groups invoice history entries under an agency identifier and a ProfessionnelLot. Entries are
 * added one at a time through AddHistoriqueFacture and read back together through the Historique
 * array.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [ComVisible(true)]
    [Guid("56974894-8E70-47B4-BAD6-F62C5DA2A4DE")]
    public interface IHistoriqueFactures
    {
        string IdAgence { get; set; }
        ProfessionnelLot Professionnel { get; set; }
        HistoriqueFacture[] Historique { get; }
        void AddHistoriqueFacture(HistoriqueFacture item);
    }
}
