/*
 * Care registration types with inconnu as the 0 default, then gmf 1, horsGmf 2 and
 * MedecinEtSuiviGMF 3.
 */
namespace DorleMex.Moneo.Commun.Model.Enumeration
{
    public enum TypeInscriptionPriseChargeEnumeration
    {
        inconnu = 0,
        gmf,
        horsGmf,
        MedecinEtSuiviGMF
    }
}
