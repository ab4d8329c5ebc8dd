/*
 * Names the target of a non-receivable concilier post by a single settable external id string.
 */
using DorleMex.Moneo.Client.Model;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Requete.Interface
{
    [Guid("B36707CD-0AC1-465C-9C9B-703AD9572006")]
    [ComVisible(true)]
    public interface IPostFactureConcilierNonRecevableRequete
    {
        string IdExterne { get; set; }       
    }
}
