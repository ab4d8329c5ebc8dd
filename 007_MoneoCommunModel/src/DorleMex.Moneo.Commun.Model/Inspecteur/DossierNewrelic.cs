/*
 * Newrelic inspection settings reuse the shared base fields unchanged.
 */
namespace DorleMex.Moneo.Commun.Model.Inspecteur
{
    public class DossierNewrelic : DossierEnquete
    {
    }
}
