/*
 * One page of Agence records, with paging fields inherited from PagingReponse.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetAgencesReponse : PagingReponse
    {
        public Agence[] Agences { get; set; }
    }
}
