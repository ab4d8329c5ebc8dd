/*
 * Place precisions with a gap: santepublique is 0 and localsousgestiondugouvernement is set to 7.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum PrecisionLieuEnumeration
    {
        santepublique,
        localsousgestiondugouvernement = 7
    }
}
