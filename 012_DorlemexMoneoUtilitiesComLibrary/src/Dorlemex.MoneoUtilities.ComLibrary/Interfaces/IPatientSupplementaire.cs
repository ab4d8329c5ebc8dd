using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Patient Supplémentaire.
    /// </summary>
    [Guid("133A0CE6-B0FB-41B6-A605-C92822ED0D90")]
    [ComVisible(true)]
    public interface IPatientSupplementaire
    {
        /// <summary>
        /// Le numéro d'assurance maladie du bénéficiaire.        
        /// </summary>
        string Nam { get; set; }
    }
}
