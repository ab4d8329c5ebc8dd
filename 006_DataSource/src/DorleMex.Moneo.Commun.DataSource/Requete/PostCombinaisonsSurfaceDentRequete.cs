/*
 * Posts CombinaisonSurfaceDent and SurfaceDent arrays together in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostCombinaisonsSurfaceDentRequete
    {
        public CombinaisonSurfaceDent[] combinaisonsSurfaceDent { get; set; }
        public SurfaceDent[] surfacesDent { get; set; }
    }
}
