/*
 * Runs the patient-age check inherited from RamqAgePatientValideur without changing it, and only
 * gives that check its own validation type key.
 */
namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    using DorleMex.Moneo.Validation.Commun.Valideur.Ramq;

    /// <summary>
    /// DorlemexAgePatientValideur - Cinquième cas de validation.
    /// </summary>
    public class DorlemexAgePatientValideur : RamqAgePatientValideur
    {
        protected override string ValidationType
        {
            get { return "dorlemexAgePatient"; }
        }
    }
}
