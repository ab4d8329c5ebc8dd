/*
 * Measurable units numbered from CM 0 through KM 7; the trailing comma is allowed and adds no
 * member.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum UniteElementMesurableEnumeration
    {
        CM,
        CM2,
        DH,
        H,
        MIN,
        QH,
        UN,
        KM,
    }
}
