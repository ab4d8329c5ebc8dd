/*
 * Patient situations with normal at 0 as the default, then fifteen special cases numbered 1 to 15
 * in declaration order, ending with RSSSUrgence at 15.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum SituationPatientEnumeration
    {
        normal = 0,
        enfant,
        soinsUrgents,
        admissionCentre,
        mineurSansAutorisationParentale,
        ordonnanceTribunal,
        coroner,
        programmeFederalSanteInterimaire,
        demandeRemboursementPatient,
        victimeViolenceOuAgression,
        grossesseAccouchement,
        infection,
        donneurNonQuebecois,
        soinsUrgentCarnetReclamation,
        cnesst,
        RSSSUrgence
    }
}
