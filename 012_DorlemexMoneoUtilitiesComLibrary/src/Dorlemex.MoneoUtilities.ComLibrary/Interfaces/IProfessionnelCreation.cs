using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Professionnel de la santé en Création.
    /// </summary>
    [Guid("F8204AEC-0EE0-40C8-8354-B9758806C3D3")]
    [ComVisible(true)]
    public interface IProfessionnelCreation
    {
        /// <summary>
        /// Représente l'adresse de service courriel du professionnel
        /// </summary>
        string AdresseCourriel { get; set; }
        /// <summary>
        /// Représente l'adresse postale du professionnel
        /// </summary>
        string AdressePostale { get; set; }
        /// <summary>
        /// Représente le code postal du professionnel
        /// </summary>
        string CodePostal { get; set; }
        /// <summary>
        /// Représente le code de la spécialité médicale du professionnel
        /// </summary>
        string CodeSpecialiteMedicale { get; set; }
        /// <summary>
        /// Représente la licence du professionnel
        /// </summary>
        string Licence { get; set; }
        /// <summary>
        /// Représente le nom du professionnel
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Représente le numéro de téléphone du professionnel
        /// </summary>
        string NumeroTelephoneBureau { get; set; }
        /// <summary>
        /// Représente le numéro de téléphone cellulaire du professionnel
        /// </summary>
        string NumeroTelephoneCellulaire { get; set; }
        /// <summary>
        /// Représente le poste du téléphone du professionnel.
        /// </summary>
        string PosteTelephoneBureau { get; set; }
        /// <summary>
        /// Représente le prénom du professionnel
        /// </summary>
        string Prenom { get; set; }
        /// <summary>
        /// Représente la province du professionnel
        /// </summary>
        string Province { get; set; }
        /// <summary>
        /// Représente la ville du professionnel
        /// </summary>
        string Ville { get; set; }
        /// <summary>
        /// Représente le(s) profil(s) de facturation
        /// </summary>
        ProfilFacturationCreation[] ProfilsFacturationCreation { get; }
        /// <summary>
        /// Ajoute un profil de facturation
        /// </summary>
        /// <param name="profilFacturationCreation"></param>
        void AddProfilFacturation(ProfilFacturationCreation profilFacturationCreation);
    }
}
