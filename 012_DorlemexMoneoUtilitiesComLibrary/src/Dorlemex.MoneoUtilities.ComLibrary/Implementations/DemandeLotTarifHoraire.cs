using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Demande d'un lot de factures de tarif horaire.
    /// </summary>
    [Guid("187A2B85-8F8B-4238-969E-CAABF98080E1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "DemandeLotTarifHoraire")]
    public class DemandeLotTarifHoraire : DemandeLotVacation, IDemandeLotTarifHoraire
    {
    }
}
