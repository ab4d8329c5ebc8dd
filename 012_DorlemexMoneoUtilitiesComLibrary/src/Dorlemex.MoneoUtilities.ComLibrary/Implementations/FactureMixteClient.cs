using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Facture de rémunération mixte et ses lignes.
    /// </summary>
    [Guid("314BA9B2-FE63-4C89-B61A-97BE025FFC79")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FactureMixteClient")]
    public class FactureMixteClient : FactureVacationClient, IFactureMixteClient
    {
        private List<LigneMixteClient> _lignesMixteClient = new List<LigneMixteClient>();

        [DataMember(Name = "lignes", IsRequired = false)]
        public LigneMixteClient[] LignesMixteClient
        {
            get
            {
                if (_lignesMixteClient.Count > 0)
                    return _lignesMixteClient.ToArray();
                return null;
            }
        }

        public void AddLigneMixteClient(LigneMixteClient item)
        {
            _lignesMixteClient.Add(item);
        }

        public void Clear()
        {
            _lignesMixteClient.Clear();
        }
    }
}
