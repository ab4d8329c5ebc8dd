using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    /// <summary>
    /// Résultat de l'importation d'un fichier de factures pour un lieu de dispensation.
    /// </summary>
    [Guid("A9F5097E-4731-451F-ABE6-C418E248B0AC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [DataContract(Name = "ResultatPostImportationFichierLieuDispensation")]
    public class ResultatPostImportationFichierLieuDispensation : ResultatMoneo, IResultatPostImportationFichierLieuDispensation
    {
    }
}
