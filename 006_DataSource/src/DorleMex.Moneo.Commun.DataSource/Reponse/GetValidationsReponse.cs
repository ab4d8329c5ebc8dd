/*
 * One page of Validation records, plus the paging fields inherited from PagingReponse.
 */
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    using Validation = global::DorleMex.Moneo.Commun.Model.Validation.Validation;

    public class GetValidationsReponse : PagingReponse
    {
        public Validation[] Validations { get; set; }
    }
}
