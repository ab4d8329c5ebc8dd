/*
 * Keeps PresenceStatut items in a list behind a COM-visible class: COM clients add, find and
 * remove items through the interface members, and .NET code reads the same list through List.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Informations minimales de la présence du patient
    /// </summary>
    [Guid("DF501B4D-B882-4DD4-A693-42562D35106A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PresencesStatuts : IPresencesStatuts
    {
        private List<PresenceStatut> _list;

        public PresencesStatuts()
        {
            _list = new List<PresenceStatut>();
        }

        /// <summary>
        /// Hands out the live list, not a copy, so changes through it are seen by Add, IndexOf and
        /// the rest.
        /// </summary>
        public List<PresenceStatut> List
        {
            get { return _list; }
        }

        #region Membres de IPresencesStatuts

        public void Add(PresenceStatut item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public int IndexOf(PresenceStatut item)
        {
            return _list.IndexOf(item);
        }

        public bool Remove(PresenceStatut item)
        {
            return _list.Remove(item);
        }

        /// <summary>
        /// Later items shift down one; a negative index or one at Count or beyond throws.
        /// </summary>
        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }
        #endregion
    }
}
