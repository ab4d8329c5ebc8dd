/*
 * Wraps an array of LieuDispensation records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostLieuxDispensationRequete
    {
        public LieuDispensation[] lieuxDispensation { get; set; }
    }
}
