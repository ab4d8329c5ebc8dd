/*
 * Sex values, with masculin at 0 as the default and feminin at 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum SexeEnumeration
    {
        masculin = 0,
        feminin,
        /// <summary>
        /// inconnu (2) and Inconnu (3) are separate members whose names differ only in case.
        /// </summary>
        inconnu,
        Inconnu
    }
}
