/*
 * Operation kinds numbered from courant 0 through refus 4 in declaration order.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum OperationEnumeration
    {
        courant,
        ajouter,
        modifier,
        supprimer,
        refus
    }
}
