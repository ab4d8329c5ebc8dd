/*
 * Carries both an IdExterne and a nullable numeric Id for looking up one invoice.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetFactureRequete
    {
        public string IdExterne { get; set; }
        public long? Id { get; set; }

        public GetFactureRequete()
        {
        }
    }
}
