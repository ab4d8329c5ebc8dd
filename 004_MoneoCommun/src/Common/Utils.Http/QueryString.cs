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

        public QueryString()
        {
            _params = HttpUtility.ParseQueryString(string.Empty);
        }

        public QueryString Add(string name, object value)
        {
            _params.Add(name, value?.ToString() ?? string.Empty);
            return this;
        }

        public QueryString Set(string name, object value)
        {
            _params.Set(name, value?.ToString() ?? string.Empty);
            return this;
        }

        public override string ToString()
        {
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
