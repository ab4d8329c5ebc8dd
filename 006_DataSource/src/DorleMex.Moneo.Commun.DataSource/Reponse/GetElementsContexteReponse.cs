/*
 * One page of ElementContexte records, with paging fields inherited from PagingReponse.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetElementsContexteReponse : PagingReponse
    {
        public ElementContexte[] ElementsContexte { get; set; }
    }
}
