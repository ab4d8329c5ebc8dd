/*
 * Carries both an IdExterne and a nullable numeric Id for looking up one account state.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetEtatCompteRequete
    {
        public string IdExterne { get; set; }
        public long? Id { get; set; }

        public GetEtatCompteRequete()
        {
        }
    }
}
