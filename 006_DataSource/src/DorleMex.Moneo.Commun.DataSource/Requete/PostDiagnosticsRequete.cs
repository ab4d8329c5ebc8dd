/*
 * Wraps an array of Diagnostic records to post in one request.
 */
using DorleMex.Moneo.Commun.Model;

namespace DorleMex.Moneo.Commun.DataSource.Requete
{
    public class PostDiagnosticsRequete
    {
        public Diagnostic[] diagnostics { get; set; }
    }
}
