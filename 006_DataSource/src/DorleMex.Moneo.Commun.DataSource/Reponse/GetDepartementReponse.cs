/*
 * One page of Departement records, read from the JSON key departements, plus the inherited paging
 * fields.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetDepartementReponse : PagingReponse
    {
        [JsonProperty(PropertyName = "departements")]
        public Departement[] Departements { get; set; }
    }
}
