/*
 * Wraps an array of SecteurDispensation records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostSecteursDispensationRequete
    {
        public SecteurDispensation[] secteursDispensation { get; set; }
    }
}
