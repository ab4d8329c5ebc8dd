/*
 * Describes one function allowed to an agency: its numeric id, the function name, the agency id,
 * the rule type and the function's external id. It is exposed to COM through IFonctionPermise.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Fonction permise à l'agence.
    /// </summary>
    [Guid("DA53367F-37EF-4FB3-B878-1EF64F11A5DE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "FonctionPermise")]
    public class FonctionPermise : IFonctionPermise
    {
        /// <summary>
        /// Id is a non-nullable int, so a missing id reads as 0.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "fonction", IsRequired = false)]
        public string Fonction { get; set; }

        [DataMember(Name = "idAgence", IsRequired = false)]
        public string IdAgence { get; set; }

        [DataMember(Name = "typeRegle", IsRequired = false)]
        public string TypeRegle { get; set; }

        [DataMember(Name = "idExterneFonction", IsRequired = false)]
        public string IdExterneFonction { get; set; }
    }
}
