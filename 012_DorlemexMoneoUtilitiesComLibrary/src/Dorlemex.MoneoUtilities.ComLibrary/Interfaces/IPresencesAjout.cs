using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une liste de Présences ajout.
    /// </summary>
    [Guid("3E2AD20C-74C5-4BBA-AE0C-95160D8ED9F2")]
    [ComVisible(true)]
    public interface IPresencesAjout
    {
        /// <summary>
        /// Permet d'ajouter un objet PresenceAjout
        /// </summary>
        /// <param name="item"></param>
        void Add(PresenceAjout item);
        /// <summary>
        /// Permet d'effacer la liste des présences.
        /// </summary>
        void Clear();
        /// <summary>
        ///  Retourne l'index de l'objet PresenceAjout.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        int IndexOf(PresenceAjout item);
        /// <summary>
        /// Permet de supprimer un objet PresenceAjout.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool Remove(PresenceAjout item);
        /// <summary>
        /// Permet de supprimer un objet PresenceAjout au index spécifier.
        /// </summary>
        /// <param name="index"></param>
        void RemoveAt(int index);
    }
}
