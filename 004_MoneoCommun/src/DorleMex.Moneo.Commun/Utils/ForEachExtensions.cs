using System;
using System.Collections.Generic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Utils
{
    public static class ForEachExtensions
    {
        public static void ForEachWithIndex<T>(this IEnumerable<T> enumerable, Action<T, int> handler)
        {
            int idx = 0;

            foreach (T item in enumerable)
            {
                // The index starts at zero and follows enumeration order; it is incremented after
                // the handler receives it.
                handler(item, idx++);
            }
        }

        public static T[] Pop<T>(this Stack<T> stack, int count)
        {
            // Asking for more items than the stack holds is clamped, so Pop never runs on an empty
            // stack here; zero or a negative count gives an empty array.
            if (stack.Count < count)
            {
                count = stack.Count;
            }
            List<T> Result = new List<T>();
            for (int i = 0; i < count; i++)
            {
                // Items come out in pop order, so the first array element is the former top of the
                // stack.
                Result.Add(stack.Pop());
            }
            return Result.ToArray();
        }

        public static T[] Peek<T>(this Stack<T> stack, int count)
        {
            if (stack.Count < count)
            {
                count = stack.Count;
            }
            List<T> Result = new List<T>();
            for (int i = 0; i < count; i++)
            {
                // Stack enumeration runs from top to bottom, so this gives the same order as Pop
                // without removing anything. Each ElementAt call enumerates again from the top.
                Result.Add(stack.ElementAt(i));
            }
            return Result.ToArray();
        }

        /// <summary>
        /// Comparaison 2 ensembles d'objet, s'il est identique u'est peut etre différent
        /// </summary>
        /// <typeparam name="T">Typage qui implémente IEquatable</typeparam>
        /// <param name="obj">liste 1</param>
        /// <param name="other">liste 2</param>
        /// <returns>Retourne true si la liste 1 est egal a la liste 2</returns>
        public static bool Equivalent<T>(this IEnumerable<T> obj, IEnumerable<T> other)
            where T : IEquatable<T>
        {
            if (obj == null)
            {
                return other == null;
            }
            else if (other == null)
            {
                return false;
            }
            // Set comparison ignores order and duplicates: {1, 1, 2} is equivalent to {2, 1}.
            var left = new HashSet<T>(obj);
            var right = new HashSet<T>(other);
            return left.SetEquals(right);
        }

        /// <summary>
        /// verification dans une liste si elle est null ou vide
        /// </summary>
        /// <typeparam name="T">Modele/objet</typeparam>
        /// <param name="obj">liste renseignée</param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> obj)
        {
            if (obj == null)
            {
                return true;
            }
            if (!obj.Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Personnalisation du DistinctBy avec une liste
        /// issue du site: https://stackoverflow.com/questions/489258/linqs-distinct-on-a-particular-property
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <returns></returns>
        public static List<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source,
                                        Func<TSource, TKey> keySelector)
        {
            // Keeps the first element of each key group, in source order.
            var result = source.GroupBy(keySelector).Select(g => g.First()).ToList();
            return result;
        }
    }
}
