/*
 * Wraps one Agence for a post request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostAgenceRequete
    {
        public Agence Agence { get; set; }
    }
}
