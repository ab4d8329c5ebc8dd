/*
 * Territory of a referring professional, with quebec 0 as the default and horsQuebec 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TerritoireReferenceProfessionnelEnumeration
    {
        quebec = 0,
        horsQuebec
    }
}
