/*
 * Presents returned invoices through an index accessor and a count that COM callers loop over,
 * together with a start index and a further-results flag.
 */
using DorleMex.Moneo.Client.Model;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Reponse.Interface
{
    [Guid("BC41DA5E-0D88-4AD8-8D8E-0C77CF630E9C")]
    [ComVisible(true)]
    public interface IGetFacturesReponse
    {
        bool AutresResultatsDisponibles { get; set; }
        int IndiceDepart { get; set; }

        Facture GetFactureByIndex(int index);
        int FacturesCount();
    }
}
