using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant les informations nécessaires à la mise à jour d'un Patient.
    /// </summary>
    [Guid("313239A8-3406-4250-B70F-00869C22137E")]
    [ComVisible(true)]
    public interface IPatientEdition
    {
        /// <summary>
        /// Id dans la base de donnée des inscriptions Moneo
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Le nom du bénéficiaire.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Le prénom du bénéficiaire.
        /// </summary>
        string Prenom { get; set; }
        /// <summary>
        /// Le numéro d'assurance maladie du bénéficiaire.        
        /// </summary>
        string Nam { get; set; }
        /// <summary>
        /// Le sexe du bénéficiaire.            
        /// </summary>
        string Sexe { get; set; }
        /// <summary>
        /// La date de nssance du bénéficiaire.  
        /// </summary>
        string DateNaissance { get; set; }
        /// <summary>
        /// L'adresse du bénéficiaire.          
        /// </summary>
        Adresse Adresse { get; set; }
        /// <summary>
        /// Le numéro d'assurance maladie du parent du bénéficiaire.	
        /// </summary>
        string NamParent { get; set; }
        /// <summary>
        /// Le nom du parent du bénéficiaire.         
        /// </summary>
        string NomParent { get; set; }
        /// <summary>
        /// Le prénom du parent du bénéficiaire.          
        /// </summary>
        string PrenomParent { get; set; }
        /// <summary>
        /// La date de naissance du parent du bénéficiaire.
        /// </summary>
        string DateNaissanceParent { get; set; }
        /// <summary>
        /// Le sexe du parent du bénéficiaire.           
        /// </summary>
        string SexeParent { get; set; }
        /// <summary>
        /// Le numéro d'assurance maladie du parent ou du délégué en charge du bénéficiaire.	
        /// </summary>
        string NamRepresentant { get; set; }
        /// <summary>
        /// Le nom du parent ou du délégué en charge du bénéficiaire.       
        /// </summary>
        string NomRepresentant { get; set; }
        /// <summary>
        /// Le prénom du parent ou du délégué en charge du bénéficiaire.        
        /// </summary>
        string PrenomRepresentant { get; set; }
        /// <summary>
        /// Le titre du représentant : père, mère, tuteur, délégué.      
        /// </summary>
        string TitreRepresentant { get; set; }
        /// <summary>
        /// Ordre de naissance du bénéficiaire.          
        /// </summary>
        string StrOrdreNaissance { get; set; }
        /// <summary>
        /// Licence du médecin de famille.           
        /// </summary>
        string LicenceMedecinFamille { get; set; }
        /// <summary>
        /// Nom du médecin de famille.              
        /// </summary>
        string NomMedecinFamille { get; set; }
        /// <summary>
        /// Prénom du médecin de famille.       
        /// </summary>
        string PrenomMedecinFamille { get; set; }
        /// <summary>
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
        LieuDispensationAjout LieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Date d'entrée en fonction du lieu de dispensation.           
        /// </summary>
        string DateDebutLieuSuiviPriseCharge { get; set; }       
        /// <summary>
        /// Guichet multiservice.          
        /// </summary>
        string NumeroGmf { get; set; }
        /// <summary>
        /// StrNas.
        /// </summary>
        string StrNas { get; set; }
        /// <summary>
        /// Licence du Professionnel associé à l'inscription.
        /// </summary>
        string LicenceProfessionnelDelegue { get; set; }
        /// <summary>
        /// La liste des codes de vulnérabilité.
        /// </summary>
        CodeVulnerabilite[] CodeVulnerabilites { get; }
        /// <summary>
        /// Le nombre de codes de vulnérabilité.
        /// </summary>
        int CodeVulnerabilitesCount { get; }
        /// <summary>
        /// Permet d'ajouter un code de vulnérabilité.
        /// </summary>
        void AddCodeVulnerabilite(CodeVulnerabilite item);
        /// <summary>
        /// Permet de récupérer un code de vulnérabilité de la liste <see cref="CodeVulnerabilites"/>.
        /// </summary>
        CodeVulnerabilite GetCodeVulnerabilite(int index);
    }
}
