/*
 * Event types CSST 1, DPA 2 and DDM 3; the value 0 names no member.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeEvenementEnumeration
    {
        CSST = 1,
        DPA,
        DDM
    }
}
