/*
 * Adds a list of hourly-rate lines to the shared vacation invoice fields. Lines are added one at a
 * time with AddLigneTarifHoraireClient, removed all at once with Clear, and serialized under
 * lignes.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Facture de tarif horaire et ses lignes.
    /// </summary>
    [Guid("8ED3C0A4-37D2-4A41-A02D-6EC8531A7B10")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FactureTarifHoraireClient")]
    public class FactureTarifHoraireClient : FactureVacationClient, IFactureTarifHoraireClient
    {
        private ListeTableau<LigneTarifHoraireClient> _lignesTarifHoraireClient = new ListeTableau<LigneTarifHoraireClient>();

        [DataMember(Name = "lignes", IsRequired = false)]
        public LigneTarifHoraireClient[] LignesTarifHoraireClient
        {
            // Each read builds a new array. With no lines it returns null rather than an empty
            // array, so callers must test for null.
            get { return _lignesTarifHoraireClient.Tableau; }
        }

        public void AddLigneTarifHoraireClient(LigneTarifHoraireClient item)
        {
            _lignesTarifHoraireClient.Add(item);
        }

        public void Clear()
        {
            // After this call, LignesTarifHoraireClient returns null until a line is added again.
            _lignesTarifHoraireClient.Clear();
        }
    }
}
