/*
 * Pairs an IdAgence with the ProfilFacturationLieuDispensation to put, with the same shape as the
 * matching post request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PutProfilFacturationLieuDispensationRequete
    {
        public string IdAgence { get; set; }
        public ProfilFacturationLieuDispensation ProfilFacturationLieuDispensation { get; set; }
    }
}
