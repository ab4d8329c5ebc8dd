/*
 * A page of account-state summaries. GetEtatsCompteReponse adds an array of EtatCompteSimple to
 * the inherited paging fields. Each EtatCompteSimple maps camel-case JSON keys onto its
 * properties. Identifiers, names, the account type, the payment number and NombreFacturesRetenues
 * are all carried as strings. Id is a nullable long, and the date is a nullable DateTime that goes
 * through DateFormatConverter.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using System;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetEtatsCompteReponse : PagingReponse
    {
        public EtatCompteSimple[] EtatsCompte { get; set; }

        public GetEtatsCompteReponse() { }
    }

    public class EtatCompteSimple
    {
        /// <summary>
        /// The id is nullable, so a missing or null id stays null rather than becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "idProfessionnel")]
        public string IdProfessionnel { get; set; }

        [JsonProperty(PropertyName = "idProfilFacturation")]
        public string IdProfilFacturation { get; set; }

        /// <summary>
        /// Json.NET passes the format string given here to DateFormatConverter's constructor when
        /// it builds the converter for this property.
        /// </summary>
        [JsonProperty(PropertyName = "dateEtatCompte")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateEtatCompte { get; set; }

        [JsonProperty(PropertyName = "nomComplet")]
        public string NomComplet { get; set; }

        [JsonProperty(PropertyName = "typeCompte")]
        public string TypeCompte { get; set; }

        [JsonProperty(PropertyName = "numeroPaiement")]
        public string NumeroPaiement { get; set; }

        /// <summary>
        /// The count arrives as text, so callers that need a number must parse it.
        /// </summary>
        [JsonProperty(PropertyName = "nombreFacturesRetenues")]
        public string NombreFacturesRetenues { get; set; }
    }
}
