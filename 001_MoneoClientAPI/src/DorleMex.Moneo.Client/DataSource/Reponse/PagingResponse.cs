/*
 * Paging state: whether more results exist and the starting index.
 */
namespace DorleMex.Moneo.Client.DataSource.Reponse{public class PagingResponse
    {
        public bool AutresResultatsDisponibles { get; set; }
        public int IndiceDepart { get; set; }
    }
}
