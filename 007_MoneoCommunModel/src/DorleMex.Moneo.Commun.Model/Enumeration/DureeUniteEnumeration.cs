/*
 * Duration units numbered 0 to 14 in declaration order.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum DureeUniteEnumeration
    {
        Jour,
        Semaine,
        Mois,
        Annee,
        /// <summary>
        /// The explicit 4 is the value that would follow Annee at 3 anyway, so the numbering stays
        /// unbroken.
        /// </summary>
        AnneeCivile = 4,
        MoisCalendrier,
        LundiAuDimanche,
        Heure,
        Minute,
        Sejour,
        DimancheAuSamedi,
        Acte,
        Visite,
        Procedure,
        ServiceUnite
    }
}
