/*
 * Pre-invoice types numbered from patient 1 to hospitalisation 4; the value 0 names no member.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypePrefactureEnumeration
    {
        patient       = 1,
        personneautrequepatient,
        forfaitouautres,
        hospitalisation 
    }
}
