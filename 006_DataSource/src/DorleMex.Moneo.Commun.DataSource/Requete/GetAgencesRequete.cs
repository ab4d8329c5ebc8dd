/*
 * Agency search criteria. The class doesn't extend PagingRequete, so its IndiceDepart and
 * MaxResultats are nullable and stay null unless set. They get no 0 or 100 defaults.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetAgencesRequete
    {
        public GetAgencesRequete()
        {

        }

        public int? IndiceDepart { get; set; }
        public int? MaxResultats { get; set; }
        public string NumeroClient { get; set; }
        public string NomClient { get; set; }
        public string TexteRecherche { get; set; }
    }
}
