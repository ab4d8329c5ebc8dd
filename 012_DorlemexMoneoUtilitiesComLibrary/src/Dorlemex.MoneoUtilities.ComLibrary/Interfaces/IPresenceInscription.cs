using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Présence Inscription.
    /// </summary>
    [Guid("2D42FF34-0EEC-4E47-9F51-8062BB46BCE0")]
    [ComVisible(true)]
    public interface IPresenceInscription
    {
        /// <summary>
        /// Représentant Nam.
        /// </summary>
        string NamRepresentant { get; set; }
        /// <summary>
        /// Représentant Nom.
        /// </summary>
        string NomRepresentant { get; set; }
        /// <summary>
        /// Représentant Prenom.
        /// </summary>
        string PrenomRepresentant { get; set; }
        /// <summary>
        /// Le titre du représentant : père, mère, tuteur, délégué.     
        /// </summary>
        string TitreRepresentant { get; set; }
        /// <summary>
        /// Licence du médecin de famille.       
        /// </summary>
        string LicenceMedecinFamille { get; set; }
        /// <summary>
        /// Nom du médecin de famille.      
        /// </summary>
        string NomMedecinFamille { get; set; }
        /// <summary>
        /// Prenpm du médecin de famille.     
        /// </summary>
        string PrenomMedecinFamille { get; set; }
        /// <summary>
        /// La date d'entrée en vigueur de l'inscription.
        /// Date à laquelle le bénéficiaire a commencé a déménager au niveau du compte du professionnel, ou date à laquelle le bénéficiaire a des contacts personnalisés avec un professionnel. Change à chaque transfert d'un professionnel à un autre.
        /// </summary>
        string DatePriseEffetPriseCharge { get; set; }
        /// <summary>
        /// Le type d'inscription.
        /// </summary>
        string TypeInscriptionPriseCharge { get; set; }
        /// <summary>
        /// Le code du lieu de dispensation.     
        /// </summary>
        string CodeLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// La description du lieu de dispensation.       
        /// </summary>
        string DescLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Le type de lieu de dispensation.          
        /// </summary>
        string TypeLieuSuiviPriseCharge { get; set; }
        /// <summary>
        ///Identifiant interne Moneo du lieu de dispensation.
        /// </summary>
        string IdLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Date d'entrée en fonction du lieu de dispensation.          
        /// </summary>
        string DateDebutLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Indique que l'inscription fait partie du RIA.       
        /// </summary>
        bool Inapte { get; set; }
        /// <summary>
        /// Guichet multiservice.      
        /// </summary>
        string NumeroGmf { get; set; }
        /// <summary>
        /// Licence du Professionnel associé à l'inscription.
        /// </summary>
        string LicenceProfessionnelDelegue { get; set; }
        /// <summary>
        /// Permet de récupérer un code de vulnérabilité de la liste.
        /// </summary>
        CodeVulnerabilite GetPatientVulnerabilite(int index);
        /// <summary>
        /// Le nombre de PatientVulnerabilite.
        /// </summary>
        int PatientVulnerabiliteCount { get; }
        /// <summary>
        /// Permet de récupérer une Particularite de la liste.
        /// </summary>
        Particularite GetPatientParticularite(int index);
        /// <summary>
        /// Le nombre de PatientParticularite.
        /// </summary>
        int PatientParticulariteCount { get; }
    }
}
