/*
 * Wraps an array of ElementContexte records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostElementsContexteRequete
    {
        public ElementContexte[] elementsContexte { get; set; }
    }
}
