/*
 * Holds what a COM caller passes to delete a client invoice: an external identifier, an Id, the
 * user name and the full FactureClient record, as read-write properties with no methods.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Détail d'une facture client à supprimer
    /// </summary>
    [ComVisible(true)]
    [Guid("34232E65-1D8F-4DA9-ADC3-4D35B9D06990")]
    public interface IFactureSuppression
    {
        string IdExterne { get; set; }
        string Id { get; set; }
        string Utilisateur { get; set; }
        FactureClient Facture { get; set; }
    }
}
