/*
 * Holds the date and time of an anesthesia replacement as two optional strings. Neither value is
 * parsed here, so any format checking is left to whoever reads them.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    [Guid("CCC05C5F-0EB5-48BE-BDCE-1E9E7433FE1D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "RemplacementAnesthesie")]
    public class RemplacementAnesthesie : IRemplacementAnesthesie
    {
        [DataMember(Name = "date", IsRequired = false)]
        public string Date { get; set; }
        [DataMember(Name = "heure", IsRequired = false)]
        public string Heure { get; set; }
    }
}
