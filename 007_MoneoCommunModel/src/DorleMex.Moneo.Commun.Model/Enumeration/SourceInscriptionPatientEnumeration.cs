/*
 * Patient registration sources, with dme 0 and mediram 1.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum SourceInscriptionPatientEnumeration
    {
        dme,
        mediram
    }
}
