/*
 * Names an invoice to delete through an external id, an internal id or a whole FactureClient,
 * along with the user making the request. All members are optional, and nothing here checks that
 * at least one of them is set.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Facture à supprimer : par son identifiant externe ou par son contenu.
    /// </summary>
    [Guid("582233D0-2774-477A-9F4B-8E63574FB446")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FactureSuppression")]
    public class FactureSuppression : IFactureSuppression
    {
        [DataMember(Name = "idExterne", IsRequired = false)]
        public string IdExterne { get; set; }

        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "utilisateur", IsRequired = false)]
        public string Utilisateur { get; set; }

        /// <summary>
        /// This is null unless a full invoice object is given.
        /// </summary>
        [DataMember(Name = "facture", IsRequired = false)]
        public FactureClient Facture { get; set; }
    }
}
