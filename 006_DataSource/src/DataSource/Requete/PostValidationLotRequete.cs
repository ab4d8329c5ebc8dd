using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostValidationLotRequete
    {
        public Validation[] validations { get; set; }
    }
}
