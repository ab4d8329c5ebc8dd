/*
 * Builds a URL query string from name/value pairs held in a NameValueCollection created by
 * HttpUtility.ParseQueryString, so that its ToString yields URL-encoded "name=value" pairs joined
 * by "&". Add and Set return the instance for chaining.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.Web;

namespace DorleMex.Moneo.Commun.Utils.Http
{
    public class QueryString : IEnumerable, ISerializable
    {
        readonly NameValueCollection _params;

        /// <summary>
        /// Sous Mono, l'encodeur par défaut lit la configuration web à son premier usage, ce qui remplace
        /// la configuration de l'application hôte (AppSettings devient vide) : on fixe l'encodeur d'avance.
        /// </summary>
        static QueryString()
        {
            System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
        }

        public QueryString()
        {
            _params = HttpUtility.ParseQueryString(string.Empty);
        }

        public QueryString Add(string name, object value)
        {
            // Add appends, so a repeated name gives "a=1&a=2"; a null value becomes an empty
            // string.
            _params.Add(name, value?.ToString() ?? string.Empty);
            return this;
        }

        public QueryString Set(string name, object value)
        {
            // Set replaces every existing value for the name with a single one.
            _params.Set(name, value?.ToString() ?? string.Empty);
            return this;
        }

        public override string ToString()
        {
            // Spaces are encoded as "+" by the underlying collection and rewritten here to "%20",
            // while a literal "+" in a value is already "%2B". An empty collection gives just "?".
            return $"?{_params.ToString().Replace("+", "%20")}";
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            _params.GetObjectData(info, context);
        }

        public IEnumerator GetEnumerator()
        {
            return _params.GetEnumerator();
        }

        public void Add(KeyValuePair<string, object> keyValuePair)
        {
            Add(keyValuePair.Key, keyValuePair.Value);
        }

        public void AddRange(IEnumerable<KeyValuePair<string, object>> list)
        {
            foreach (var item in list)
            {
                Add(item);
            }
        }

    }
}
