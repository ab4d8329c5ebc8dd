/*
 * Professional account kinds, with personnel 0 and administratif 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeCompteProfessionnelEnumeration
    {
        personnel,
        administratif
    }
}
