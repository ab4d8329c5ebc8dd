using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Résultat de la resoumission d'un lot.
    /// </summary>
    [Guid("D091B28D-51B6-4336-8AB0-C7BF7A98F39E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostLotReceptionResoumission")]
    public class ResultatPostLotReceptionResoumission : ResultatMoneo, IResultatPostLotReceptionResoumission
    {
    }
}
