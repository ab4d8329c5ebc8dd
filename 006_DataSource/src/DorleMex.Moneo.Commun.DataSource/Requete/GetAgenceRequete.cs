/*
 * Carries the IdAgence of the single agency to fetch.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetAgenceRequete
    {
        public GetAgenceRequete()
        {
        }

        public string IdAgence { get; set; }
    }
}
