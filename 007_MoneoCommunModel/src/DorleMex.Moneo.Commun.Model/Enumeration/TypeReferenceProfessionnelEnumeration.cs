/*
 * Reference kinds with aucune at 0 as the default, then professionnelReferant 1 through
 * professionnelRemplace 6.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeReferenceProfessionnelEnumeration
    {
        aucune = 0,
        professionnelReferant,
        soinsPostOperatoires,
        residentquiavulepatient,
        mentore,
        mentor,
        professionnelRemplace
    }
}
