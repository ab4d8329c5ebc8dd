/*
 * Posts ElementMesurable and CodeFacturation arrays together in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostCodesFacturationRequete
    {
        public ElementMesurable[] elementsMesurable { get; set; }
        public CodeFacturation[] codesFacturation { get; set; }
    }
}
