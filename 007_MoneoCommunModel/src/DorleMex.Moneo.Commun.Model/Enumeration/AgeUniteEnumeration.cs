/*
 * Age units ordered from largest to smallest: Annee 0, Mois 1, Semaine 2, Jour 3.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum AgeUniteEnumeration
    {
        Annee,
        Mois,
        Semaine,
        Jour
    }
}
