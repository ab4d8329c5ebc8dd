/*
 * A tooth number paired with its name, exposed to COM and mapped to the JSON members "numero" and
 * "nom", with no conversion or validation.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Numéro de dent.
    /// </summary>
    [Guid("3395A916-9CA7-4B4F-B2D5-8CA4E704C08E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "NumeroDent")]
    public class NumeroDent : INumeroDent
    {
        [DataMember(Name = "numero", IsRequired = false)]
        public int Numero { get; set; }

        [DataMember(Name = "nom", IsRequired = false)]
        public string Nom { get; set; }
    }
}
