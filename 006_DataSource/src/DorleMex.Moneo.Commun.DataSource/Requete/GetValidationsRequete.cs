/*
 * Validation search filters with no paging fields. The numeric filters are nullable and stay null
 * when unset. Complet and ExpandCodesAbreges default to false.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetValidationsRequete
    {
        public string Type { get; set; }
        public string Numero { get; set; }
        public string TexteRecherche { get; set; }
        public int? CodeFacturation { get; set; }
        public int? CodeElementContexte { get; set; }
        public int? NumeroEntente { get; set; }
        public string Version { get; set; }
        public bool Complet { get; set; }
        public bool ExpandCodesAbreges { get; set; }
    }
}
