using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Patient.
    /// </summary>
    [Guid("86F4DB16-20D6-4F2A-A495-C7359CA48D71")]
    [ComVisible(true)]
    public interface IPatientDetail
    {
        /// <summary>
        /// Code le patient est manquant sera une valeur nulle (N/A)           
        /// </summary>
        string IdExterne { get; set; }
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
        /// Le numéro d'assurance maladie du parent du bénéficiaire.	
        /// </summary>
        string NamParent { get; set; }
        /// <summary>
        /// Beneficiary birth order.       	
        /// </summary>
        string StrOrdreNaissance { get; set; }
        /// <summary>
        /// Numéro d'assurance sociale.
        /// </summary>
        string Nas { get; set; }
        /// <summary>
        /// L'adresse du bénéficiaire.  
        /// </summary>
        Adresse Adresse { get; set; }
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
        /// Date de disparition de l'état "inscrit" du bénéficiaire.
        /// (Consulter le guide fonctionnel monéo pour la liste des motifs d'inadmissibilité, parmi ces motifs les dates liées à ces motifs prennent une importance:
        /// - date de cessation,
        /// - date de transfert d'un GMF à un autre sont considéré comme des éléments relié à l'assuré et doivent être analysé afin d'expliquer un refus d'admissibitlité.
        /// </summary>
        string DateFinPriseCharge { get; set; }

        /// <summary>
        /// Date à laquelle le bénéficiaire a commencé a déménager au niveau du compte du professionnel, où date à laquelle le bénéficiaire a des contacts personnalisés avec un professionnel. Change à chaque transfert d'un professionnel à un autre
        /// </summary>
        string DatePriseEffetPriseCharge { get; set; }
        /// <summary>
        /// Guichet multiservice.       
        /// </summary>
        string NumeroGmf { get; set; }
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
        /// Date d'entrée en fonction du lieu de dispensation.        
        /// </summary>
        string DateDebutLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Le numéro d'assurance maladie du parent ou du délégué en charge du bénéficiaire.	
        /// </summary>
        string NamRepresentant { get; set; }
        /// <summary>
        /// Nom du parent ou du délégué en charge du bénéficiaire.      
        /// </summary>
        string NomRepresentant { get; set; }
        /// <summary>
        /// Prénom du parent ou du délégué en charge du bénéficiaire.        
        /// </summary>
        string PrenomRepresentant { get; set; }
        /// <summary>
        /// Le titre du représentant : père, mère, tuteur, délégué.     
        /// </summary>
        string TitreRepresentant { get; set; }
        /// <summary>
        /// Catégorie d'inscription.     
        /// </summary>
        string CategorieInscription { get; set; }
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
        /// La liste des particularités.
        /// </summary>
        Particularite[] Particularites { get; }
        /// <summary>
        /// Le nombre de particularités.
        /// </summary>
        int ParticularitesCount { get; }
        /// <summary>
        /// Permet d'ajouter un code de vulnérabilité.
        /// </summary>
        void AddCodeVulnerabilite(CodeVulnerabilite item);
        /// <summary>
        /// Permet d'effacer la liste des codes de vulnérabilité.
        /// </summary>
        void ClearCodeVulnerabilites();
        /// <summary>
        /// Permet d'ajouter une particularité.
        /// </summary>
        void AddParticularite(Particularite item);
        /// <summary>
        /// Permet d'effacer la liste des particularités.
        /// </summary>
        void ClearParticularite();
        /// <summary>
        /// Permet de récupérer un code de vulnérabilité de la liste <see cref="CodeVulnerabilites"/>.
        /// </summary>
        CodeVulnerabilite GetCodeVulnerabilite(int index);
        /// <summary>
        /// Permet de récupérer une particularité de la liste <see cref="Particularites"/>.
        /// </summary>
        Particularite GetParticularite(int index);
        /// <summary>
        /// Date de l'annulation de l'intention de prendre charge du patient.        
        /// </summary>
        string SupprimeLe { get; set; }
        /// <summary>
        /// Dernière date à laquelle a été effectuée la mise à jour de l'information.        
        /// </summary>
        string DateHeureMajInscription { get; set; }
        /// <summary>
        /// Date dernière opération entraînant la suppression du patient.    
        /// </summary>
        string DateHeureSuppressionInscription { get; set; }

        /// <summary>
        /// Le sexe du bénéficiaire. Valeur possible femme ou homme           
        /// </summary>
        object SexeObj { get; set; }
    }
}
