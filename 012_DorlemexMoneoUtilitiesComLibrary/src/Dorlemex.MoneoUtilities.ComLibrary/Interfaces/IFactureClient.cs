using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Détail d'un facture client
    /// </summary>
    [ComVisible(true)]
    [Guid("F5F0365E-6D2E-46E0-A8A4-6FFA9494C3F9")]
    public interface IFactureClient
    {
        /// <summary>
        /// Identifiant du client
        /// </summary>
        string IdClient { get; set; }
        /// <summary>
        /// Identifiant externe de la facture
        /// </summary>
        string IdExterne { get; set; }
        /// <summary>
        /// Identifiant externe de la présence
        /// </summary>
        string IdExternePresence { get; set; }
        /// <summary>
        /// Licence principale du responsable
        /// </summary>
        string LicenceProfessionnel { get; set; }
        /// <summary>
        /// Type de compte du responsable
        /// </summary>
        string TypeCompteProfessionnel { get; set; }
        /// <summary>
        /// Numéro de facture qui figurerait au formulaire RAMQ
        /// </summary>
        string StrNumeroFactureRamq { get; set; }
        /// <summary>
        /// Numéro de compte administratif du responsable
        /// </summary>
        string StrNumeroCompteAdministratif { get; set; }
        /// <summary>
        /// Lieu de dispensation
        /// </summary>
        LieuDispensationAjout LieuDispensation { get; set; }
        /// <summary>
        /// Emplacement du lieu de dispensation
        /// </summary>
        string Emplacement { get; set; }
        /// <summary>
        /// Numéro de bureau du lieu de dispensation
        /// </summary>
        string NumeroBureauLieuDispensation { get; set; }
        /// <summary>
        /// Secteur d'activité
        /// </summary>
        SecteurActivite SecteurActivite { get; set; }
        /// <summary>
        /// code de précision du lieu de dispensation
        /// </summary>
        string CodePrecisionLieu { get; set; }
        /// <summary>
        /// code de précision du secteur d'activite
        /// </summary>
        string CodePrecisionSecteur { get; set; }
        /// <summary>
        /// code postal du lieu de dispensation
        /// </summary>
        string CodePostalLieuDispensation { get; set; }
        /// <summary>
        /// Patient principal
        /// </summary>
        PatientEdition Patient { get; set; }
        /// <summary>
        /// Personnes facturés/ou non à q/t du patient
        /// </summary>
        PersonneAutreQuePatientDetail[] PersonnesAutreQuePatient { get; }
        /// <summary>
        /// Patient supplémentaire
        /// </summary>
        PatientSupplementaire[] PatientsSupplementaires { get; }
        /// <summary>
        /// Situation du patient (STS)
        /// </summary>
        string SituationPatient { get; set; }
        /// <summary>
        /// Date/Heure d'entrée du patient.
        /// </summary>
        string DateEntree { get; set; }
        /// <summary>
        /// Date/Heure de sortie du patient. 
        /// </summary>
        string DateSortie { get; set; }
        /// <summary>
        /// Date d'évènement CSST.
        /// </summary>
        string DateEvenementCsst { get; set; }
        /// <summary>
        /// Date prévue d'accouchement
        /// </summary>
        string DatePrevueAccouchement { get; set; }
        /// <summary>
        /// Date début menstruation
        /// </summary>
        string DateDebutMenstruation { get; set; }
        /// <summary>
        /// Date le début de l'intervention du patient.
        /// </summary>
        string DateDebutIntervention { get; set; }
        /// <summary>
        /// Heure le début de l'intervention du patient.
        /// </summary>
        string HeureDebutIntervention { get; set; }
        /// <summary>
        /// Date début de quart
        /// </summary>
        string DateDebutQuart { get; set; }
        /// <summary>
        /// heure début de quart
        /// </summary>
        string HeureDebutQuart { get; set; }
        /// <summary>
        /// Date de chirurgie 
        /// </summary>
        string DateChirurgie { get; set; }
        /// <summary>
        /// Indice de Masse corporelle
        /// </summary>
        string StrIndiceMasseCorporelle { get; set; }
        /// <summary>
        /// Catégorie
        /// </summary>
        string Categorie { get; set; }
        /// <summary>
        /// Sous-catégorie
        /// </summary>
        string SousCategorie { get; set; }
        /// <summary>
        /// Utilisateur
        /// </summary>
        string Utilisateur { get; set; }

        /// <summary>
        /// diagnostics
        /// </summary>
        Diagnostic[] Diagnostics { get; }

        /// <summary>
        /// Autres informations fournies au système de service pour modifier la recevabilité des lignes de facture
        /// </summary>
        ElementContexte[] ElementsContexte { get; }

        /// <summary>
        /// Lignes de facture du client
        /// </summary>
        LigneFactureClient[] LignesFacture { get; }

        /// <summary>
        /// ajouter ligne detail
        /// </summary>
        /// <param name="item"></param>
        void AddLigneFacture(LigneFactureClient item);

        /// <summary>
        /// ajouter diagnostic
        /// </summary>
        /// <param name="item"></param>
        void AddDiagnostic(Diagnostic item);

        /// <summary>
        /// ajouter element contexte
        /// </summary>
        /// <param name="item"></param>
        void AddElementContexte(ElementContexte item);

        /// <summary>
        /// Ajouter un patientSupplémentaire
        /// </summary>
        /// <param name="item"></param>
        void AddPatientSupplementaire(PatientSupplementaire item);

        /// <summary>
        /// Ajouter une personne autre que patient.
        /// </summary>
        /// <param name="item"></param>
        void AddPersonneAutreQuePatientDetail(PersonneAutreQuePatientDetail item);

        /// <summary>
        /// Efface les données
        /// </summary>
        void Clear();

        /// <summary>
        /// Copie du modèle de numéro d'autorisation sélectionné dans la demande
        /// </summary>
        string NumeroAutorisation { get; set; }
    }
}
