/*
 * Posts TypeSiteTraitementDentaire and SiteTraitementDentaire arrays together in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostTypeSitesTraitementDentaireRequete
    {
        public TypeSiteTraitementDentaire[] typesSiteTraitementDentaire { get; set; }
        public SiteTraitementDentaire[] sitesTraitementDentaire { get; set; }
    }
}
