using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une liste de Statuts de Présences.
    /// </summary>
    [Guid("9350979F-FC8B-4324-BD89-DCAC93712AC2")]
    [ComVisible(true)]
    public interface IPresencesStatuts
    {
        /// <summary>
        /// Permet d'ajouter un objet PresenceStatut
        /// </summary>
        /// <param name="item"></param>
        void Add(PresenceStatut item);
        /// <summary>
        /// Permet d'effacer la liste des statut.
        /// </summary>
        void Clear();
        /// <summary>
        ///  Retourne l'index de l'objet PresenceStatut.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        int IndexOf(PresenceStatut item);
        /// <summary>
        /// Permet de supprimer un objet PresenceStatut.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool Remove(PresenceStatut item);
        /// <summary>
        /// Permet de supprimer un objet PresenceStatut au index spécifier.
        /// </summary>
        /// <param name="index"></param>
        void RemoveAt(int index);
    }
}
