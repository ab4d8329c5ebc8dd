/*
 * Carries the IdExterne of the single validation to fetch.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetValidationRequete
    {
        public string IdExterne { get; set; }
    }
}
