/*
 * Carries the IdExterne of the invoice to reconcile.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostFactureConcilierRequete
    {
        public string IdExterne { get; set; }
    }
}
