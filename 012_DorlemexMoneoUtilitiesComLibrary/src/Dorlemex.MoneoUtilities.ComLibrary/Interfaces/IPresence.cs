using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Présence.
    /// </summary>
    [Guid("90AB9323-1C4E-4A29-84C4-0BED241E1121")]
    [ComVisible(true)]
    public interface IPresence
    {       
        /// <summary>
        /// Code identification de la présence chez Moneo.
        /// </summary>
        long IdPresence { get; set; }
        /// <summary>
        /// Code externe de la présence   
        /// </summary>
        string IdExterne { get; set; }  
        /// <summary>
        /// Licence du professionnel.      
        /// </summary>
        string LicenceProfessionnel { get; set; }  
        /// <summary>
        /// Source de l'inscription. Champ non utilisé.  
        /// </summary>
        string SourceInscriptionPatient { get; set; }
        /// <summary>
        /// La date du service.                 
        /// </summary>
        string DatePresence { get; set; }    
        /// <summary>
        /// La date de fin du service.              
        /// </summary>
        string DateFin { get; set; }  
        /// <summary>
        /// L'heure de la présence.                    
        /// </summary>
        string HeurePresence { get; set; } 
        /// <summary>
        /// L'heure de fin du service.            
        /// </summary>
        string HeureFin { get; set; }      
        /// <summary>
        /// Les détails du patient.            
        /// </summary>
        Patient Patient { get; set; } 
        /// <summary>
        /// Code du lieu de dispensation.         
        /// </summary>
        string CodeLieuDispensation { get; set; }
        /// <summary>
        /// La description du lieu de dispensation.              
        /// </summary>
        string DescriptionLieuDispensation { get; set; }
        /// <summary>
        /// Un secteur d'activité(délégué, bureau, assigné au professionel).
        /// </summary>
        SecteurActivite SecteurActivite { get; set; }     
        /// <summary>
        /// Code de l'emplacement du service dans l'entreprise. Seulement pour pré-factures de type INTERNE.
        /// </summary>
        string Emplacement { get; set; }
        /// <summary>
        /// Indique si cette présence a été pré-facturé.    
        /// </summary>
        bool HasPreFacture { get; set; }
        /// <summary>
        /// Le dernier statut.       	
        /// </summary>
        string Statut { get; set; }
        /// <summary>
        /// Indique si cette présence a été supprimée.
        /// </summary>
        bool PresenceSupprimee { get; set; }
        /// <summary>
        /// Détail de la pré-facture.
        /// </summary>
        PreFacture PreFacture { get; set; }
        /// <summary>
        /// Détail de l'inscription du patient au moment où la consultation a eu lieu.
        /// </summary>
        PresenceInscription PresenceInscription { get; set; }
        /// <summary>
        /// Liste des personnes qui ont assistées à la consultation, mais qui ne sont pas une inscription à la clinique/à l'entreprise.
        /// </summary>
        PersonneAutreQuePatientDetail[] PersonnesAutreQuePatient { get; set; }
        /// <summary>
        /// Le nombre de PersonneAutreQuePatientDetail dans <see cref="PersonnesAutreQuePatient"/>.
        /// </summary>
        int PersonnesAutreQuePatientCount { get; }
        /// <summary>        
        /// La PersonneAutreQuePatientDetail à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="PersonnesAutreQuePatient"/>.</param>
        /// <returns>La PersonneAutreQuePatientDetail à l'index indiqué de <see cref="PersonnesAutreQuePatient"/> s'il existe, sinon <c>null</c>.</returns>
        PersonneAutreQuePatientDetail GetPersonneAutreQuePatient(int index);
        /// <summary>
        /// Liste des personnes qui ont assistées à la consultation, mais qui ne sont pas une inscription à la clinique/à l'entreprise.
        /// </summary>
        PatientSupplementaire[] PatientsSupplementaires { get; set; }
        /// <summary>
        /// Le nombre de PatientSupplementaire dans <see cref="PatientsSupplementaires"/>.
        /// </summary>
        int PatientsSupplementairesCount { get; }
        /// <summary>        
        /// La PatientSupplementaire à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="PatientsSupplementaires"/>.</param>
        /// <returns>La PatientSupplementaire à l'index indiqué de <see cref="PatientsSupplementaires"/> s'il existe, sinon <c>null</c>.</returns>
        PatientSupplementaire GetPatientSupplementaire(int index);
        /// <summary>
        /// Le numéro de compte administratif.
        /// </summary>
        string NumeroCompteAdministratif { get; set; }
        /// <summary>
        /// Détail du remplacement d'anesthésie opération dentaire ou chirurgie orale sans anesthésie générale.
        /// </summary>
        RemplacementAnesthesie RemplacementAnesthesie { get; set; }
    }
}
