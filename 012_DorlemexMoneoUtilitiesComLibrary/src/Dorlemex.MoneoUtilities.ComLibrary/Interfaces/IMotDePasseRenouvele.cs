using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant le nouveau mot de passe.
    /// </summary>
    [Guid("BC164422-ECE6-4811-A1CF-06CC962324D8")]
    [ComVisible(true)]
    public interface IMotDePasseRenouvele
    {
        /// <summary>
        /// Représentant l'identifiant de l'utilisateur.
        /// </summary>
        string IdExterneUtilisateur { get; set; }
        /// <summary>
        /// Représente le mot de passe pour un utilisateur.
        /// </summary>
        string MotDePasse { get; set; }
    }
}
