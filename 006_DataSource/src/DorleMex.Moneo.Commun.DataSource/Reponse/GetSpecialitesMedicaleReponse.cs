/*
 * Holds a SpecialiteMedicale array with no paging fields, even though
 * GetSpecialitesMedicaleRequete extends PagingRequete.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class GetSpecialitesMedicaleReponse
    {
        public SpecialiteMedicale[] SpecialitesMedicale { get; set; }
    }
}
