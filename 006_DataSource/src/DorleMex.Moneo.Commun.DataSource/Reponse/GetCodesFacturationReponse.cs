/*
 * One page of CodeFacturation records, with paging fields inherited from PagingReponse.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetCodesFacturationReponse : PagingReponse
    {
        public CodeFacturation[] CodesFacturation { get; set; }
    }
}
