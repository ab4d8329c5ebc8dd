using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PutValidationRequete
    {
        public Validation validation { get; set; }
    }
}
