/*
 * Exposes to COM a measurable element with its code, name, unit and integer value. It is linked to
 * both an invoice line and a pre-invoice line by integer ids.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("10B253AA-20F2-45A4-9446-336B1DB52ADA")]
    [ComVisible(true)]
    public interface IElementMesurable
    {
        int IdLigneFacture { get; set; }
        int IdLignePreFacture { get; set; }
        int Code { get; set; }
        string Nom { get; set; }
        string UniteMesure { get; set; }
        int Valeur { get; set; }
    }
}
