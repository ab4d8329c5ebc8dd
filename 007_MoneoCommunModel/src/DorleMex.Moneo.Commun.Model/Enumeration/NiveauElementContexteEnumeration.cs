/*
 * Context element levels: nonApplicable is the 0 default, then facture 1, ligneFacture 2 and
 * ambigu 3.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum NiveauElementContexteEnumeration
    {
        nonApplicable = 0,
        facture,
        ligneFacture,
        ambigu
    }
}
