using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Activité d'une ligne de tarif horaire.
    /// </summary>
    [Guid("8C85F15F-0FAF-4E9B-B667-5F653CD86767")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ActiviteLigneTarifHoraireClient")]
    public class ActiviteLigneTarifHoraireClient : ActiviteLigneVacationClient, IActiviteLigneTarifHoraireClient
    {
    }
}
