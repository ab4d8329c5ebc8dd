/*
 * Carries the IdAgence and IdExterne that identify the requested record.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetProfilFacturationLieuDispensationRequete
    {
        public string IdAgence { get; set; }
        public string IdExterne { get; set; }
    }
}
