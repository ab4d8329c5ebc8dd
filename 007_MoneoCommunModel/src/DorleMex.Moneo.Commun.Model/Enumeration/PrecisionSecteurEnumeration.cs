/*
 * Sector precisions, with salledoperation 0 and auchevetdupatient 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum PrecisionSecteurEnumeration
    {
        salledoperation,
        auchevetdupatient
    }
}
