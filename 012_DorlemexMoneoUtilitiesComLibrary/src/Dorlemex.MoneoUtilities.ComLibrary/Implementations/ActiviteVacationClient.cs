/*
 * Carries a vacation activity as a code and a description. It is exposed to COM through
 * IActiviteVacationClient and read or written under the JSON names code and description. Neither
 * member is required, so either may be null.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Activité d'une vacation (rémunération mixte ou tarif horaire).
    /// </summary>
    [Guid("4A1B646C-AC39-4571-A376-A57CEC498A79")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ActiviteVacationClient")]
    public class ActiviteVacationClient : IActiviteVacationClient
    {
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }
    }
}
