/*
 * Runs the time-period validation of DorlemexPeriodeTempsValideur with FiltrerLieuDispensation
 * switched on, under its own validation type.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Utils;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model.Enumeration;
using SCommun = DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexPeriodeTempsLieuDispensationValideur : DorlemexPeriodeTempsValideur
    {
        protected override bool FiltrerLieuDispensation => true;

        protected override string ValidationType => "dorlemexPeriodeTempsLieuDispensation";
    }
}
