/*
 * Wraps one Validation for a put request. The global alias pins the name to the model class.
 */
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    using Validation = global::DorleMex.Moneo.Commun.Model.Validation.Validation;

    public class PutValidationRequete
    {
        public Validation validation { get; set; }
    }
}
