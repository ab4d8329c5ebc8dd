/*
 * Wraps one TypeValidation for a put request.
 */
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PutTypeValidationRequete
    {
        public TypeValidation typeValidation { get; set; }
    }
}
