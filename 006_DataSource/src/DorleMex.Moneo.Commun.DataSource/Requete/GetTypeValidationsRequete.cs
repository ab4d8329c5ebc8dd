/*
 * Lists the validation types for a Version. ExpandExclusions and Complet default to false when
 * unset.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetTypeValidationsRequete
    {
        public string Version { get; set; }
        public bool ExpandExclusions { get; set; }
        public bool Complet { get; set; }
    }
}
