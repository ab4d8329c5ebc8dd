/*
 * Wraps a list of PresenceAjout items in a COM-visible class so COM clients can fill and edit it
 * through Add, Clear, IndexOf, Remove and RemoveAt, while .NET code reads it through List.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("39E4B3D8-4C5B-46C2-A16D-D5D7F7E55D9C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PresencesAjout : IPresencesAjout
    {
        private List<PresenceAjout> _list;

        public PresencesAjout()
        {
            _list = new List<PresenceAjout>();
        }

        /// <summary>
        /// Returns the live list, not a copy, so edits made through it show up in every other
        /// member.
        /// </summary>
        public List<PresenceAjout> List
        {
            get { return _list; }
        }

        #region Membres de IPresencesAjout

        public void Add(PresenceAjout item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public int IndexOf(PresenceAjout item)
        {
            return _list.IndexOf(item);
        }

        /// <summary>
        /// Removes only the first match and returns false when none is found.
        /// </summary>
        public bool Remove(PresenceAjout item)
        {
            return _list.Remove(item);
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        #endregion
    }
}
