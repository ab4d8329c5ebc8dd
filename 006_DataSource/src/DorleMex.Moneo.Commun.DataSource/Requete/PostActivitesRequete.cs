/*
 * Wraps an array of Activite records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostActivitesRequete
    {
        public Activite[] activites { get; set; }
    }
}
