/*
 * Carries ProfessionnelDetail search results with a more-results flag and a ResultatErreur. Items
 * can be read as the whole array or one at a time by index.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    [Guid("0E34CB31-591E-4AAE-AFEC-07696F46D35B")]
    [ComVisible(true)]
    public interface IProfessionnelResultatRecherche
    {
        bool autresResultatsDisponibles { get; set; }
        ProfessionnelDetail[] Professionnels { get; set; }
        /// <summary>
        /// This is getter-only, and it is the count that goes with the index passed to
        /// GetProfessionnel.
        /// </summary>
        int ProfessionnelsCount { get; }

        ProfessionnelDetail GetProfessionnel(int index);
        ResultatErreur ResultatErreur { get; set; }
    }
}
