/*
 * Wraps an array of NumeroDent records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostNumerosDentRequete
    {
        public NumeroDent[] numerosDent { get; set; }
    }
}
