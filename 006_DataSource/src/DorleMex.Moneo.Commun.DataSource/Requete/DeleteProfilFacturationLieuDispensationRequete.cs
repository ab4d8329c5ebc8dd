/*
 * Names the target of a delete by IdAgence and IdExterne.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class DeleteProfilFacturationLieuDispensationRequete
    {
        public string IdAgence { get; set; }
        public string IdExterne { get; set; }
    }
}
