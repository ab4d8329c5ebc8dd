/*
 * Names the validation to delete by its IdExterne.
 */
namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class DeleteValidationRequete
    {
        public string IdExterne { get; set; }
    }
}
