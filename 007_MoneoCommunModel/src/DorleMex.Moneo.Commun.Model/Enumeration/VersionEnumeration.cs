/*
 * Version selector, with courante 0 as the default and prochaine 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum VersionEnumeration
    {
        courante = 0,
        prochaine
    }
}
