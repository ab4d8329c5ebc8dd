using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Messages explicatifs de la facture.
    /// </summary>
    [Guid("40F9741C-84AB-4768-B853-6EB7CA57AE21")]
    [ComVisible(true)]
    public interface IMessageExplicatif
    {
        /// <summary>
        /// Le code de l'information importante.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Le texte de l'information importante.
        /// </summary>
        string Texte { get; set; }
        /// <summary>
        /// Le numéro de la facture à corriger.
        /// </summary>
        string StrNumeroLigne { get; set; }

    }
}
