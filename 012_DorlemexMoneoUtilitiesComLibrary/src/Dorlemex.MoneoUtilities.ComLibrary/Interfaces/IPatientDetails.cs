using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une liste de Détails de patients.
    /// </summary>
    [Guid("30B4A501-5234-46FB-ADE1-A37A616C91FF")]
    [ComVisible(true)]
    public interface IPatientDetails
    {
        /// <summary>
        /// Le tableau des PatientDetail.
        /// </summary>
        PatientDetail[] PatientDetails { get; set; }
        /// <summary>
        /// Le nombre de PatientDetail dans <see cref="PatientDetails"/>.
        /// </summary>
        int Count { get; }
        /// <summary>        
        /// Le PatientDetail à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="PatientDetails"/>.</param>
        /// <returns>Le PatientDetail à l'index indiqué de <see cref="PatientDetails"/> s'il existe, sinon <c>null</c>.</returns>
        PatientDetail this[int index] { get; set; }
        /// <summary>
        /// Indique s'il y a d'autres résultats disponibles.
        /// </summary>
        bool AutresResultatsDisponibles { get; set; }
        /// <summary>
        /// Le résultat de la requête si il y a une erreur.
        /// </summary>
        ResultatErreur ResultatErreur { get; set; }
        /// <summary>
        /// La date maximale de la dernière mise à jour des inscriptions dans la base de donnée.
        /// </summary>
        string MaxMoneoDateHeureMajInscription { get; }
    }
}
