/*
 * Place choices numbered cabinet 0, domicile 1 and autre 2.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum EmplacementEnumeration
    {
        cabinet,
        domicile,
        autre
    }
}
