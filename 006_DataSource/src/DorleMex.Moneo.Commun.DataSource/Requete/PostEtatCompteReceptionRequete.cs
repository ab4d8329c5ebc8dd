/*
 * Carries the receiving agency id and PasserelleRamqNomFichierTest, both as plain strings.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostEtatCompteReceptionRequete
    {
        public string IdAgenceReception { get; set; }
        public string PasserelleRamqNomFichierTest { get; set; }
    }
}
