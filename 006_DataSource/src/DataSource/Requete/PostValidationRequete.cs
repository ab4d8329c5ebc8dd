using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostValidationRequete
    {
        public Validation validation { get; set; }
    }
}
