using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Activité d'une ligne de rémunération mixte.
    /// </summary>
    [Guid("EFC35C20-0C73-4887-80E3-258159B46267")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ActiviteLigneMixteClient")]
    public class ActiviteLigneMixteClient : ActiviteLigneVacationClient, IActiviteLigneMixteClient
    {
    }
}
