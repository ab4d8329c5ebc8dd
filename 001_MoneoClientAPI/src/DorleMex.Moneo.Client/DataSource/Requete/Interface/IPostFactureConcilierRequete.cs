/*
 * Names the invoice of a concilier post by a single settable external id string.
 */
using DorleMex.Moneo.Client.Model;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Requete.Interface
{
    [Guid("06778D49-5E66-4FD7-B452-9CFC9ACED122")]
    [ComVisible(true)]
    public interface IPostFactureConcilierRequete
    {
        string IdExterne { get; set; }       
    }
}
