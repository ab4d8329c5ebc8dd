/*
 * Wraps an array of ProfessionnelReferantMiseAJour records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostProfessionnelsReferantRequete
    {
        public ProfessionnelReferantMiseAJour[] professionnelsReferant { get; set; }
    }
}
