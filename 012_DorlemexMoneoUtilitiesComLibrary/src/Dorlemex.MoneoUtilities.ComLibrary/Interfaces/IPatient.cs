using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant un Patient.
    /// </summary>
    [Guid("33741AC3-3717-4BFC-ACB5-CB695A5DF225")]
    [ComVisible(true)]
    public interface IPatient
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
        /// La date d'entrée en vigueur de l'inscription.   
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
        /// L'Id unique du lieu de dispensation.        
        /// </summary>
        string IdLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Date d'entrée en fonction du lieu de dispensation.           
        /// </summary>
        string DateDebutLieuSuiviPriseCharge { get; set; }
        /// <summary>
        /// Guichet multiservice.          
        /// </summary>
        string NumeroGmf { get; set; }
        /// <summary>
        /// Date de disparition de l'état "inscrit" du bénéficiaire.   
        /// </summary>
        string DateFinPriseCharge { get; set; }
        /// <summary>
        /// Raison de mettre fin à l'inscription.          
        /// </summary>
        string CodeRaisonCessation { get; set; }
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
        /// Permet de récupérer un code de vulnérabilité de la liste <see cref="CodeVulnerabilites"/>.
        /// </summary>
        CodeVulnerabilite GetCodeVulnerabilite(int index);
        /// <summary>
        /// Permet d'ajouter une particularité.
        /// </summary>
        void AddParticularite(Particularite item);
        /// <summary>
        /// Permet d'effacer la liste des particularités.
        /// </summary>
        void ClearParticularite();
        /// <summary>
        /// Permet de récupérer une particularité de la liste <see cref="Particularites"/>.
        /// </summary>
        Particularite GetParticularite(int index);


        /// <summary>
        /// Le sexe du bénéficiaire. Valeur possible femme ou homme           
        /// </summary>
        object SexeObj { get; set; }

        /// <summary>
        /// Le sexe du parent du bénéficiaire. Valeur possible femme ou homme           
        /// </summary>
        object SexeParentObj { get; set; }
    }
}
