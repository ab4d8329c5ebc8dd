/*
 * Carries the IdExterne of the target invoice.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostFactureConcilierNonRecevableRequete
    {
        public string IdExterne { get; set; }
    }
}
