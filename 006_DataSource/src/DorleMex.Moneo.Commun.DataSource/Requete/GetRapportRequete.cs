/*
 * Carries only the Code of the report to fetch.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetRapportRequete
    {
        public string Code { get; set; }
    }
}
