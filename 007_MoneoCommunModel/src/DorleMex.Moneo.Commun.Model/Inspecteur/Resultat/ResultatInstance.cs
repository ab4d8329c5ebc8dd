/*
 * Status of one instance as JSON: a numeric code, the time the status was taken, the ImAlive
 * response and any MoneoErreur.
 */
using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Erreur;

namespace DorleMex.Moneo.Commun.Model.Inspecteur.Resultat
{
    public class ResultatInstance
    {
        /// <summary>
        /// Stamps UtcNow at creation. Json.NET runs this constructor first, so a dateHeureStatut in
        /// the input overwrites it, and if none is given the time of reading stays.
        /// </summary>
        public ResultatInstance()
        {
            DateHeureStatut = DateTimeOffset.UtcNow;
        }

        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        /// <summary>
        /// Unlike ResultatEnquete, no converter is set here, so Json.NET's default date format
        /// applies.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureStatut")]
        public DateTimeOffset DateHeureStatut { get; set; }

        [JsonProperty(PropertyName = "reponse")]
        public ImAlive Reponse { get; set; }

        [JsonProperty(PropertyName = "moneoErreur")]
        public MoneoErreur MoneoErreur { get; set; }
    }
}
