/*
 * Registration categories with inconnu fixed at 0, which is also the default of an unset value;
 * the others follow as 1 to 3.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum CategorieInscriptionEnumeration
    {
        inconnu = 0,
        medecineFamiliale,
        sansVisite,
        chsld
    }
}
