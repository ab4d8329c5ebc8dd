/*
 * Invoice types: nonApplicable is the 0 default and the values run 1 to 4, then jump.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeFactureEnumeration
    {
        nonApplicable = 0,
        servicesMedicauxSpe,
        fraisDeplacement,
        servicesMedicauxOmni,
        servicesDentaireChirurgienDentiste,
        /// <summary>
        /// Set to 7, which leaves 5 and 6 unused; tarifHoraire, remunerationMixte and ambigu follow
        /// as 8, 9 and 10.
        /// </summary>
        servicesDentaireChirurgienBuccal = 7,
        tarifHoraire,
        remunerationMixte,
        ambigu
    }
}
