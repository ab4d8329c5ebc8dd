/*
 * RAMQ request kinds numbered 1 to 9, from factureServiceMedicaux to factureRemunerationMixte. An
 * unset value is 0, which names no member, so Enum.IsDefined returns false for it.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeRequeteRamqEnumeration
    {
        factureServiceMedicaux = 1,
        factureFraisDeplacement,
        annulationServiceMedicaux,
        annulationFraisDeplacement,
        inscription,
        inscriptionModification,
        inscriptionSuppression,
        factureTarifHoraire,
        factureRemunerationMixte
    }
}
