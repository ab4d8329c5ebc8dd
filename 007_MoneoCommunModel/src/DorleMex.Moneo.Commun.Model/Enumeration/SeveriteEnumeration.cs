/*
 * Severity levels rising from information 1 to critique 3; the value 0 names no member.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum SeveriteEnumeration
    {
        information = 1,
        avertissement,
        critique
    }
}
