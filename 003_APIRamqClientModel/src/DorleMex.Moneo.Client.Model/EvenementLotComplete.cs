/*
 * Batch-completion event payload that COM clients reach. It holds strings for name, source,
 * agency, operation, first recipient, external id and status, plus a MoneoErreur property for the
 * error.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Erreur;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("DD28CAC6-3568-4F77-A837-8C4BD29DCBE8")]
    [ComVisible(true)]  
    [ClassInterface(ClassInterfaceType.None)]
    public class EvenementLotComplete : IEvenementLotComplete
    {
        public string Nom { get; set; }
        public string Source { get; set; }
        public string IdAgence { get; set; }
        public string Operation { get; set; }
        public string IdDestinataireFirst { get; set; }
        public string IdExterne { get; set; }
        public string Statut { get; set; }
        public MoneoErreur Erreur { get; set; }
    }
    #endregion
}
