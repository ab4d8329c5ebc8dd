/*
 * Inherits the whole measurable-element check from the Ramq valideur, only turning its
 * anesthesia-role switch on and reporting results under its own validation type key.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Model;
using DorleMex.Moneo.Validation.Commun.Properties;

namespace DorleMex.Moneo.Validation.Commun.Valideur.Dorlemex
{
    public class DorlemexElementMesurableRequisValideur : Ramq.RamqElementMesurableValideur
    {
        protected override bool RoleAnesthesie => true;

        protected override string ValidationType => "dorlemexElementMesurableRequis";

    }
}
