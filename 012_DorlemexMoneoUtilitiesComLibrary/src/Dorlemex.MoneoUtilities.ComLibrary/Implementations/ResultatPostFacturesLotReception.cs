/*
 * Acknowledgement returned after posting a batch of invoices. It adds the batch's id, external id
 * and status to the error and HTTP status inherited from ResultatMoneo.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Accusé de réception d'un lot de factures.
    /// </summary>
    [Guid("449EB162-3F4F-4BF1-AA28-65D80322F8EE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostFacturesLotReception")]
    public class ResultatPostFacturesLotReception : ResultatMoneo, IResultatPostFacturesLotReception
    {
        /// <summary>
        /// An int, so a reply without "id" leaves it at 0 rather than null.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        [DataMember(Name = "statut", IsRequired = false)]
        public string Statut { get; set; }
    }
}
