using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Professionnel de la santé.
    /// </summary>
    [Guid("A112CC47-1CB2-4F36-BAA8-352A0A9AB252")]
    [ComVisible(true)]
    public interface IProfessionnelDetail
    {
        /// <summary>
        /// Id dans la base de donnée des inscriptions Moneo
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Représente l'identifiant de l'agence Moneo d'appartenance du professionnel
        /// </summary>
        string IdAgence { get; set; }
        /// <summary>
        /// Représente le nom de famille du professionnel.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Représente le prénom du professionnel.
        /// </summary>
        string Prenom { get; set; }
        /// <summary>
        /// Représente Nom Complet du professionnel.
        /// </summary>
        string NomComplet { get; set; }
        /// <summary>
        /// Représente la licence du professionnel
        /// </summary>
        string Licence { get; set; }
        /// <summary>
        /// Représente l'état du professionnel dans Moneo : Code	Valeur de l'état<br />O	Ouvert<br />F	Fermé<br />D	En création
        /// </summary>
        string Etat { get; set; }
        /// <summary>
        /// Représente l'usage des codes de services personnalisés du professionnel
        /// </summary>
        bool UtiliseSuperCodesPersonnalises { get; set; }
        /// <summary>
        /// Représente les diagnostics associés au professionnel
        /// </summary>        
        bool HasDiagnosticPrefactureParDefaut { get; set; }
        /// <summary>
        /// Représente l'adresse de service courriel du professionnel
        /// </summary>        
        string AdresseCourriel { get; set; }
        /// <summary>
        /// Représente l'indicateur de la notification de service courriel pour le professionnel
        /// </summary>
        bool NotificationCourriel { get; set; }
        /// <summary>
        /// Représente l'adresse postale du professionnel
        /// </summary>
        string AdressePostale { get; set; }
        /// <summary>
        /// Représente l'indicateur de la notification de service courier pour le professionnel
        /// </summary>
        bool NotificationPostale { get; set; }
        /// <summary>
        /// Représente la ville du professionnel
        /// </summary>
        string Ville { get; set; }
        /// <summary>
        /// Représente le code postal du professionnel
        /// </summary>
        string CodePostal { get; set; }
        /// <summary>
        /// Représente la province du professionnel
        /// </summary>
        string Province { get; set; }
        /// <summary>
        /// Représente le numéro de téléphone cellulaire du professionnel
        /// </summary>
        string NumeroTelephoneCellulaire { get; set; }
        /// <summary>
        /// Représente le numéro de téléphone du professionnel
        /// </summary>
        string NumeroTelephoneBureau { get; set; }
        /// <summary>
        /// Représente le poste du téléphone du professionnel.
        /// </summary>
        string PosteTelephoneBureau { get; set; }
        /// <summary>
        /// Représente l'origine de l'inscription. Pour chaque entreprise du réseau, elle peut avoir la valeur de son choix incluant la valeur «Autres» pour les patients dont la source est inconnue
        /// </summary>
        string SourceInscriptionPatient { get; set; }
        /// <summary>
        /// Représente la spécialité médicale du professionnel de la santé
        /// </summary>
        SpecialiteMedicale SpecialiteMedicale { get; set; }
        /// <summary>
        /// Représente le nombre d'inscription en fonction du GMF pour le professionnel.
        /// </summary>
        NombreInscriptions[] NombreInscriptions { get; set; }
        /// <summary>
        /// Retourne le(s) profil(s) de facturation du professionnel de la santé
        /// </summary>
        ProfilFacturationDetail[] ProfilsFacturation { get; set; }
        /// <summary>
        /// Représente le nom d'utilisateur RAMQ du PSS dans la base de donnée Moneo.
        /// </summary>
        string NomUtilisateurRamq { get; set; }
        /// <summary>
        /// Représente L'identifiant RAMQ du PSS dans la base de donnée Moneo.
        /// </summary>
        string UtilisateurRamq { get; set; }
        /// <summary>
        /// Représente la date de dernière synchronisation des inscritions pour le professionnel.
        /// </summary>
        string DateDerniereSynchroInscription { get; set; }
        /// <summary>
        /// Représente le type d'identifiant du PSS dans le Système
        /// </summary>
        string IdIdentifiantMachine { get; set; }
        /// <summary>
        /// Représente l'identifiant du PSS dans le Système
        /// </summary>
        string Identifiant { get; set; }
        /// <summary>
        /// Représente le mot de passe du PSS dans le système
        /// </summary>
        string MotDePasse { get; set; }
        /// <summary>
        /// Représente le mot de passe de la machine associée au PSS dans le Système (utiliser en cas de compte associé)
        /// </summary>
        string MotDePasseMachine { get; set; }
        /// <summary>
        /// Retourne le mode de cryptage pour le mot de passe de l'utilisateur.
        /// </summary>
        int MotDePasseCrypte { get; set; }
        /// <summary>
        /// Retourne le mode de cryptage pour le mot de passe de la machine.
        /// </summary>
        bool MotDePasseMachineCrypte { get; set; }
        /// <summary>
        /// Le message de l'operation de recherche PSS
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Représente SI le professionnel a son compte associé
        /// </summary>
        bool UtilisateurAssocie { get; set; }
        /// <summary>
        /// Représente le nombre de présence et de prefacture que le professionnel a pour la journée
        /// </summary>
        ProfessionnelInfoPresences InfoPresences { get; set; }
    }
}
