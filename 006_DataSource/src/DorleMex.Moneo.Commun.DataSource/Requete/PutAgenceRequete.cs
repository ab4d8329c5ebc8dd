/*
 * Wraps one Agence for a put request, with the same shape as PostAgenceRequete.
 */
using DorleMex.Moneo.Commun.Model;


namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PutAgenceRequete
    {
        public Agence Agence { get; set; }
    }
}
