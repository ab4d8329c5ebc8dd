/*
 * Carries the IdExterne of the single department to fetch.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetDepartementRequete
    {
        public GetDepartementRequete()
        {
        }

        public string IdExterne { get; set; }
    }
}
