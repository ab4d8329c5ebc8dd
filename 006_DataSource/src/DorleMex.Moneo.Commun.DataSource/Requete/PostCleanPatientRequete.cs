/*
 * Carries the IdExterne of the patient to clean.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostCleanPatientRequete
    {
        public string IdExterne { get; set; }
    }
}
