/*
 * Wraps an array of SecteurActivite records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostSecteursActiviteRequete
    {
        public SecteurActivite[] secteursActivite { get; set; }
    }
}
