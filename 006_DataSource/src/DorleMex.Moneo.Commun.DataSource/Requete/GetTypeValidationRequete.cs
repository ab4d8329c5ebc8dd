/*
 * Selects one validation type by IdExterne and Version. ExpandExclusions and Complet default to
 * false when unset.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetTypeValidationRequete
    {
        public string IdExterne { get; set; }
        public string Version { get; set; }
        public bool ExpandExclusions { get; set; }
        public bool Complet { get; set; }
    }
}
