using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant les présences.
    /// </summary>
    [Guid("6B26D531-222E-4B8E-8F18-99B9E14DB31A")]
    [ComVisible(true)]
    public interface IPresences
    {
        /// <summary>
        /// Le tableau des Presence.
        /// </summary>
        Presence[] Presences { get; set; }
        /// <summary>
        /// Le nombre de Presence dans <see cref="Presences"/>.
        /// </summary>
        int Count { get; }
        /// <summary>        
        /// La Presence à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="Presences"/>.</param>
        /// <returns>La Presence à l'index indiqué de <see cref="Presences"/> s'il existe, sinon <c>null</c>.</returns>
        Presence this[int index] { get; set; }
        /// <summary>
        /// Le résultat de la requête si il y a une erreur.
        /// </summary>
        ResultatErreur ResultatErreur { get; set; }
    }
}
