/*
 * An activity sector of a dispensing site, as an id and a description. It is exposed to COM and
 * mapped to the JSON members "id" and "description".
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Secteur d'activité du lieu de dispensation.
    /// </summary>
    [Guid("B47BD386-80F5-42A9-B589-1DA647F10F5F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "SecteurActivite")]
    public class SecteurActivite : ISecteurActivite
    {
        /// <summary>
        /// Kept as a string, so an id in any format passes through unchanged.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
