/*
 * One page of Facture records, with paging fields inherited from PagingReponse.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetFacturesReponse : PagingReponse
    {
        public Facture[] Factures { get; set; }
    }
}
