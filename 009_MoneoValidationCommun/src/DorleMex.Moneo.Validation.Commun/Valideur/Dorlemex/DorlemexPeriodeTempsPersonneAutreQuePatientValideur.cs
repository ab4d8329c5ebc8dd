/*
 * Runs the DorlemexPeriodeTempsValideur time-period validation with FiltrerPersonneAutreQuePatient
 * switched on, under its own validation type.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPeriodeTempsPersonneAutreQuePatientValideur : DorlemexPeriodeTempsValideur
    {
        protected override bool FiltrerPersonneAutreQuePatient => true;

        protected override string ValidationType => "dorlemexPeriodeTempsPersonneAutreQuePatient";
    }
}
