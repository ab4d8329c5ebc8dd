/*
 * COM-visible invoice result: the Factures array plus the PagingResponse fields, with index and
 * count accessors over the array.
 */
using DorleMex.Moneo.Client.DataSource.Reponse.Interface;using DorleMex.Moneo.Client.Model;using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.DataSource.Reponse{[Guid("FB3F6E75-C33C-422B-B329-E16039AD9207")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GetFacturesReponse : PagingResponse , IGetFacturesReponse
    {
        public Facture[] Factures { get; set; }

        public Facture GetFactureByIndex(int index)
        {
            // Throws IndexOutOfRangeException outside 0 to FacturesCount() - 1, and
            // NullReferenceException if Factures is null.
            return Factures[index];
        }

        public int FacturesCount()
        {
            return Factures.Length;
        }
    }
}
