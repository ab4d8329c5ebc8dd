/*
 * A count of registrations over a period, exposed to COM and mapped to JSON. Both bounds are kept
 * as plain strings, so the format of the dates is not checked here.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Nombre d'inscriptions comptabilisées sur une période.
    /// </summary>
    [Guid("9E6900FF-237C-4D15-8822-9CCF41A9D56A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "NombreInscriptions")]
    public class NombreInscriptions : INombreInscriptions
    {
        [DataMember(Name = "dateDebut", IsRequired = false)]
        public string DateDebut { get; set; }

        [DataMember(Name = "dateFin", IsRequired = false)]
        public string DateFin { get; set; }

        /// <summary>
        /// Non-nullable, unlike the amounts elsewhere, so it always holds a number, which is 0 on a
        /// new instance.
        /// </summary>
        [DataMember(Name = "nombre", IsRequired = false)]
        public int Nombre { get; set; }
    }
}
