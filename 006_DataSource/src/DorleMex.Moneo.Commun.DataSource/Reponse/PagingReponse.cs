/*
 * Paging fields shared by list responses: a flag telling whether more results exist, and the
 * reported start index.
 */
namespace DorleMex.Moneo.Commun.DataSource.Reponse
{
    public class PagingReponse
    {
        public bool AutresResultatsDisponibles { get; set; }
        public int IndiceDepart { get; set; }
    }
}
