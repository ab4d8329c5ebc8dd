/*
 * Invoice types for explanatory messages, numbered 0 to 4 and then 7, the same numbers
 * TypeFactureEnumeration gives its matching members.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeFactureMessageExplicatifEnumeration
    {
        nonApplicable = 0,
        serviceMedicauxSpecialiste,
        fraisDeplacement,
        serviceMedicauxOmnipraticien,
        serviceDentaireChirurgienDentiste,
        serviceDentaireChirurgienBuccal = 7
    }
}
