/*
 * Medical-specialty search by text and a nullable NumeroEntente, with inherited paging defaults of
 * start index 0 and 100 results.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetSpecialitesMedicaleRequete : PagingRequete
    {
        public GetSpecialitesMedicaleRequete()
        {
        }

        public string TexteRecherche { get; set; }
        public int? NumeroEntente { get; set; }
    }
}
