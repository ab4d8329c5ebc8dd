/*
 * Department search text plus paging, which starts at index 0 with up to 100 results by default.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetDepartementsRequete : PagingRequete
    {
        public GetDepartementsRequete()
        {
        }

        public string TexteRecherche { get; set; }
    }
}
