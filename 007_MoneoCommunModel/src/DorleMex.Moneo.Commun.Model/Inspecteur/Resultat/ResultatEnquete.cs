/*
 * Result of one inspection run, serialized with Json.NET. The constructor stamps the current UTC
 * time and starts the result as successful and active; callers then record a failure, a
 * MoneoErreur or free-form detail.
 */
using System;
using System.Dynamic;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Erreur;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class ResultatEnquete
    {
        /// <summary>
        /// Json.NET also calls this constructor when reading, because it is the only one, and binds
        /// the JSON type property to the parameter. An absent succes or actif then stays true, and
        /// an absent date keeps the time of reading.
        /// </summary>
        public ResultatEnquete(string type)
        {
            Type = type;
            DateHeureEnquete = DateTimeOffset.UtcNow;
            Succes = true;
            Actif = true;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "succes")]
        public bool Succes { get; set; }

        [JsonProperty(PropertyName = "actif")]
        public bool Actif { get; set; }

        /// <summary>
        /// Passes "o", the .NET round-trip format string, to DateFormatConverter for this date.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureEnquete")]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTimeOffset DateHeureEnquete { get; set; }

        [JsonProperty(PropertyName = "moneoErreur")]
        public MoneoErreur MoneoErreur { get; set; }

        /// <summary>
        /// An ExpandoObject, so each caller can attach any set of named values.
        /// </summary>
        [JsonProperty(PropertyName = "detail")]
        public ExpandoObject Detail { get; set; }
    }
}
