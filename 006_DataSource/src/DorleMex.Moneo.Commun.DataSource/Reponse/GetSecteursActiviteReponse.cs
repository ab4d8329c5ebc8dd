/*
 * One page of SecteurActivite records, read from the JSON key secteursActivite, plus the inherited
 * paging fields.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetSecteursActiviteReponse : PagingReponse
    {
        [JsonProperty(PropertyName = "secteursActivite")]
        public SecteurActivite[] SecteursActivite { get; set; }
    }
}
