using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetValidationsReponse : PagingReponse
    {
        public Validation[] Validations { get; set; }
    }
}
