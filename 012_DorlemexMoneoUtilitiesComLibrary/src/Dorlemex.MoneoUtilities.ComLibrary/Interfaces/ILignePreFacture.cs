/*
 * Describes one pre-billing line for COM callers. It holds the line number, billing code, role,
 * service start time, the referring professional's details, the amount received, and request, exam
 * and call dates and times. Both collections are offered as settable arrays and also through a
 * count with an index getter.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Doper-Pré facturation
    /// </summary>
    [ComVisible(true)]
    [Guid("4EA56CEA-EEF7-4292-A394-3B9FB36D8B59")]
    public interface ILignePreFacture
    {
        int Numero { get; set; }
        CodeFacturationPreFacture CodeFacturation { get; set; }
        int Role { get; set; }
        /// <summary>
        /// Here the measurable elements are a single string, unlike the ElementMesurable arrays
        /// that other line contracts use.
        /// </summary>
        string ElementsMesurables { get; set; }
        string HeureDebutService { get; set; }
        string LicenceReferenceProfessionnel { get; set; }
        string NomReferenceProfessionnel { get; set; }
        string PrenomReferenceProfessionnel { get; set; }
        string TerritoireReferenceProfessionnel { get; set; }
        string TypeProfessionReferenceProfessionnel { get; set; }
        string TypeReferenceProfessionnel { get; set; }
        /// <summary>
        /// The amount received is a string here, while ILigneFacture keeps MontantPercu as an int.
        /// </summary>
        string StrMontantPercu { get; set; }
        string DateDemandeReference { get; set; }
        string HeureDemandeReference { get; set; }
        string DateRealisationExamen { get; set; }
        string HeureRealisationExamen { get; set; }
        string DateReceptionAppel { get; set; }
        string HeureReceptionAppel { get; set; }
        ElementContexte[] ElementsContexte { get; set; }
        AutreProfessionnelLignePreFacture[] AutresProfessionnels { get; set; }
        int ElementsContexteCount { get; }
        ElementContexte GetElementContexte(int index);
        int AutresProfessionnelsCount { get; }
        AutreProfessionnelLignePreFacture GetAutreProfessionnel(int index);
    }
}
