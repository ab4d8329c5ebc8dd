using Newtonsoft.Json;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Fonction utilitaires dynamiques
    /// </summary>
    public static class DynamicExtensions
    {
        /// <summary>
        /// Retourne la valeur d'une propriété dynamique sous forme de liste
        /// </summary>
        /// <param name="expendo"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public static List<ExpandoObject> GetList(this ExpandoObject expendo, string property)
        {
            // An ExpandoObject exposes its members as a string-keyed dictionary, which allows
            // lookup by a name known only at run time.
            var objectAsDictionary = (IDictionary<string, object>)expendo;
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is List<object> list)
            {
                // Elements that are not ExpandoObject are dropped, so the result can be shorter
                // than the stored list.
                return list.OfType<ExpandoObject>().ToList();
            }
            // Null, not an empty list, when the property is missing or does not hold a
            // List<object>.
            return null;
        }

        /// <summary>
        /// Retourne la valeur d'une propriété dynamique sous forme de liste
        /// </summary>
        public static List<T> GetList<T>(this ExpandoObject expendo, string property) where T : class
        {
            var objectAsDictionary = (IDictionary<string, object>)expendo;
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is List<T> list)
            {
                return list;
            }

            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is List<object> obj)
            {
                // A List<object> holding other shapes is converted through a serialization round
                // trip in ParseUtils rather than element by element.
                return ParseUtils.ToDeserializeObject<List<T>>(ParseUtils.ToSerializeObject(obj));
            }
            return null;
        }

        /// <summary>
        /// Retourne la valeur d'une propriété dynamique sous forme d'objet Dynamic
        /// </summary>
        public static ExpandoObject GetObject(this ExpandoObject expendo, string property)
        {
            var objectAsDictionary = (IDictionary<string, object>)expendo;
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is ExpandoObject expandoObject)
            {
                return expandoObject;
            }
            return null;
        }

        /// <summary>
        /// Retourne la valeur d'une propriété dynamique
        /// </summary>
        public static T? GetValue<T>(this ExpandoObject expendo, string property) where T : struct
        {
            var objectAsDictionary = (IDictionary<string, object>)expendo;
            // No conversion is attempted: a boxed long does not match int, and that case returns
            // null like a missing property.
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is T value)
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Retourne la valeur d'une propriété dynamique sous forme d'objet typé
        /// </summary>
        public static T GetObject<T>(this ExpandoObject expendo, string property) where T : class
        {
            var objectAsDictionary = (IDictionary<string, object>)expendo;
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is T valueParT)
            {
                return valueParT;
            }
            // Any non-null value of another type goes through a serialization round trip; a stored
            // null fails the pattern and gives null.
            if (objectAsDictionary.ContainsKey(property) && objectAsDictionary[property] is object value)
            {
                return ParseUtils.ToDeserializeObject<T>(ParseUtils.ToSerializeObject(value));
            }
            return null;
        }
    }
}
