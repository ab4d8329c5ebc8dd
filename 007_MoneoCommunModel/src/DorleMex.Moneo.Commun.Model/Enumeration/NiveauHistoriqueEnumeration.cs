/*
 * History levels with nonApplicable at 0 as the default, then patient through specialiteMedicale
 * at 1 to 4.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum NiveauHistoriqueEnumeration
    {
        nonApplicable = 0,
        patient,
        patientComplet,
        professionnel,
        specialiteMedicale
    }
}
