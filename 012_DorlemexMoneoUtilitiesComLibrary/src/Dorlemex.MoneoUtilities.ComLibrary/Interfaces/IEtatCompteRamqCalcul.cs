/*
 * Exposes to COM a received account statement that carries calculation explanations instead of a
 * Data byte array. Each explanation, read by count and index, leads to professionals, then
 * payments, then paid lines.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;


namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("90A939A3-1109-420A-AB3B-FE556B289EF3")]
    [ComVisible(true)]
    public interface IEtatCompteRamqCalcul
    {
        string DateReception { get; set; }
        string NomFichier { get; set; }
        int NumeroSequence { get; set; }
        int ExplicationCalculsCount { get; }
        ExplicationCalcul GetExplicationCalcul(int index);
    }
}
