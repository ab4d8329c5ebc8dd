/*
 * Adds a list of mixed-remuneration lines to the shared vacation invoice fields. Callers fill the
 * list with AddLigneMixteClient and empty it with Clear, and it is read back as an array under the
 * JSON name lignes.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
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
        private ListeTableau<LigneMixteClient> _lignesMixteClient = new ListeTableau<LigneMixteClient>();

        [DataMember(Name = "lignes", IsRequired = false)]
        public LigneMixteClient[] LignesMixteClient
        {
            // Each read returns a fresh copy of the lines, or null when there are none. Editing
            // the returned array therefore leaves the invoice unchanged.
            get { return _lignesMixteClient.Tableau; }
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
