/*
 * Carries the IdExterne of the single hospitalisation to fetch.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class GetHospitalisationRequete
    {
        public string IdExterne { get; set; }
    }
}
