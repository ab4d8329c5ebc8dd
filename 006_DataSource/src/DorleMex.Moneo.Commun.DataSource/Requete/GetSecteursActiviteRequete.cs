/*
 * Activity-sector search by text and a nullable NumeroEntente, with paging defaults of start index
 * 0 and 100 results.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetSecteursActiviteRequete : PagingRequete
    {
        public GetSecteursActiviteRequete()
        {
        }

        public string TexteRecherche { get; set; }
        public int? NumeroEntente { get; set; }
    }
}
