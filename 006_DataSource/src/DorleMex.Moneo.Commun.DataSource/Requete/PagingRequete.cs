/*
 * Base paging request for the list requests that extend it. A new instance starts at index 0 and
 * asks for at most 100 results, so a caller who sets neither gets the first 100.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PagingRequete
    {
        public PagingRequete()
        {
            IndiceDepart = 0;
            MaxResultats = 100;
        }

        public int IndiceDepart { get; set; }
        public int MaxResultats { get; set; }
    }
}
