using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Résultat de la création d'un professionnel.
    /// </summary>
    [Guid("D07D800B-EAE4-42F9-B8CD-86642015DA7E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostProfessionnel")]
    public class ResultatPostProfessionnel : ResultatMoneo, IResultatPostProfessionnel
    {
    }
}
