/*
 * Journal entry for one Ramq request, keyed for JSON: agency, invoice, revision and patient ids,
 * the request type, the send time and the payload kept as a string.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.Model.Journal
{
    public class JournalRamq
    {
        /// <summary>
        /// Sets only the agency, request type and data; the invoice, revision and patient ids stay
        /// 0 and DateHeureEnvoi keeps its default until assigned.
        /// </summary>
        public JournalRamq(string idAgence, TypeRequeteRamqEnumeration typeDemande, string data)
        {
            IdAgence = idAgence;
            TypeRequete = typeDemande;
            Data = data;
        }
        /// <summary>
        /// Parameterless constructor that Newtonsoft can use to build an instance before setting
        /// its properties.
        /// </summary>
        public JournalRamq()
        {
        }


        [JsonProperty(PropertyName = "idAgence")]
        public string IdAgence { get; set; }

        [JsonProperty(PropertyName = "idFacture")]
        public int IdFacture { get; set; }

        [JsonProperty(PropertyName = "idRevision")]
        public int IdRevision { get; set; }

        [JsonProperty(PropertyName = "idPatient")]
        public int IdPatient { get; set; }

        [JsonProperty(PropertyName = "typeRequete")]
        [JsonConverter(typeof(EnumConverter))]
        public TypeRequeteRamqEnumeration TypeRequete { get; set; }

        /// <summary>
        /// Has no converter attribute, unlike the result dates, so Newtonsoft's default date
        /// handling applies.
        /// </summary>
        [JsonProperty(PropertyName = "dateHeureEnvoi")]
        public DateTimeOffset DateHeureEnvoi { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
    }
}
