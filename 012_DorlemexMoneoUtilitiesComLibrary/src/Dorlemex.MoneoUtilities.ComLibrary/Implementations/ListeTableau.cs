using System.Collections.Generic;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Liste d'éléments montrée en tableau aux clients COM et au JSON : null tant qu'elle est vide.
    /// Commune aux listes des classes de données.
    /// </summary>
    internal class ListeTableau<T>
    {
        private readonly List<T> _elements = new List<T>();

        #region Properties

        /// <summary>
        /// Les éléments, null si la liste est vide.
        /// Affecter un tableau ajoute ses éléments ; affecter null vide la liste.
        /// </summary>
        public T[] Tableau
        {
            get { return _elements.Count > 0 ? _elements.ToArray() : null; }
            set
            {
                if (value != null)
                    _elements.AddRange(value);
                else
                    _elements.Clear();
            }
        }

        public int Count
        {
            get { return _elements.Count; }
        }

        public T this[int index]
        {
            get { return _elements[index]; }
        }

        #endregion

        #region Methods

        public void Add(T item)
        {
            _elements.Add(item);
        }

        public void Clear()
        {
            _elements.Clear();
        }

        #endregion
    }
}
