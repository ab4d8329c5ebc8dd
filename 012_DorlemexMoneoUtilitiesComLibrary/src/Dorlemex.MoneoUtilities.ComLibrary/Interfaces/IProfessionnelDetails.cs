using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une liste de professionnels
    /// </summary>
    [Guid("4D6911D2-CE0B-41F7-8DA9-5A0D434FB132")]
    [ComVisible(true)]
    public interface IProfessionnelDetails
    {
        /// <summary>
        /// Représente la liste des ProfessionnelDetail.
        /// </summary>
        ProfessionnelDetail[] ProfessionnelDetails { get; set; }
        /// <summary>
        /// Représente le nombre d'éléments dans la liste des ProfessionnelDetail <see cref="ProfessionnelDetails"/>.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Le ProfessionnelDetail à l'index indiqué.
        /// </summary>
        /// <param name="index">Indice dans <see cref="ProfessionnelDetails"/>.</param>
        /// <returns>Le professionnel à l'index indiqué de <see cref="ProfessionnelDetails"/> s'il existe, sinon <c>null</c>.</returns>
        ProfessionnelDetail this[int index] { get; set; }
        /// <summary>
        /// Le résultat de l'erreur rencontré lors de la demande d'un professionnel.
        /// </summary>
        ResultatErreur ResultatErreur { get; set; }
    }
}
