/*
 * Explanatory message categories numbered 1 to 4; the default value 0 names no member.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum CategorieMessageExplicatifEnumeration
    {
        recevabilite = 1,
        calcul = 2,
        controle = 3,
        inconnu = 4
    }
}
