/*
 * Reference place types numbered 0 to 17 in declaration order, with cabinetouCLSCpourcompte at 0
 * as the default.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeLieuReferenceEnumeration
    {
        cabinetouCLSCpourcompte = 0,
        etablissementpourcompte,
        lieupourgardeadistance,
        lieuoriginedeconsultationadistance,
        universiteaffiliee,
        lieuousetrouvepatient,
        territoiregardedisponibilite,
        lieuoutechniqueeffectuee,
        autrelieupouractivites,
        etablissementprisenchargegarde,
        territoiresupraregionalprisenchargegarde,
        lieudepartservicedomicile,
        lieutransfertpatient,
        lieuservicerenduparprofessionnel,
        lieudepartdeplacement,
        /// <summary>
        /// R is 15. UniversiteAffiliee (16) and LieuOrigineDeConsultationADistance (17) are members
        /// apart from the lowercase universiteaffiliee (4) and lieuoriginedeconsultationadistance
        /// (3).
        /// </summary>
        R,
        UniversiteAffiliee,
        LieuOrigineDeConsultationADistance
    }
}
