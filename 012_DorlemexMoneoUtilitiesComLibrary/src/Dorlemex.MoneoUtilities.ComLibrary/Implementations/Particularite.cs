/*
 * Describes a patient particularity by name, with a start date and an end date kept as strings.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Particularité du patient.
    /// </summary>
    [Guid("0EE45871-6F23-4D69-8BA1-859326CCC6C3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "Particularite")]
    public class Particularite : IParticularite
    {
        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }

        [DataMember(Name = "dateDebut", IsRequired = false)]
        public string DateDebut { get; set; }

        /// <summary>
        /// DateFin is optional like DateDebut. Nothing here checks that it comes after DateDebut.
        /// </summary>
        [DataMember(Name = "dateFin", IsRequired = false)]
        public string DateFin { get; set; }
    }
}
