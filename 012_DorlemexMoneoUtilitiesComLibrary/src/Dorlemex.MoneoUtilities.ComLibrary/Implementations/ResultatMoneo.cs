using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Résultat d'un appel à Moneo : l'erreur rencontrée et le code HTTP de la réponse.
    /// Base des résultats retournés par MoneoUtilities ; ses membres ne font pas partie du JSON.
    /// </summary>
    [Guid("5E01E63E-CB1A-4CE4-937C-9F40572DEB90")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatMoneo")]
    public class ResultatMoneo : IResultatMoneo
    {
        public ResultatErreur ResultatErreur { get; set; }

        public int HttpStatusCode { get; set; }
    }
}
