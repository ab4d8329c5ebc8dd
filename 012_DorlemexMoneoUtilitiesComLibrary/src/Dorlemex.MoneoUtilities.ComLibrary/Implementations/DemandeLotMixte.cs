using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Demande d'un lot de factures de rémunération mixte.
    /// </summary>
    [Guid("463BB3CC-292C-47E8-82AE-5B992B92008C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "DemandeLotMixte")]
    public class DemandeLotMixte : DemandeLotVacation, IDemandeLotMixte
    {
    }
}
