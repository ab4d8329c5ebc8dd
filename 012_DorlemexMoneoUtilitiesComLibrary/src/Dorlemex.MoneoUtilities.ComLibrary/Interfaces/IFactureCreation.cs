using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Détail d'un facture à créer dans MONÉO
    /// </summary>
    [ComVisible(true)]
    [Guid("CE1D0666-E1DE-4E3C-A067-B5AC3E1262F0")]
    public interface IFactureCreation
    {
        /// <summary>
        /// Licence principale du responsable
        /// </summary>
        string LicenceProfessionnel { get; set; }
        /// <summary>
        /// Type de compte du responsable
        /// </summary>
        string TypeCompteProfessionnel { get; set; }
        /// <summary>
        /// Numéro de compte administratif du responsable
        /// </summary>
        string StrNumeroCompteAdministratif { get; set; }
        /// <summary>
        /// Identifiant du lieu de dispensation sélectionné dans la demande
        /// </summary>
        string IdLieuDispensation { get; set; }
        /// <summary>
        /// Identifiant du secteur d'activité
        /// </summary>
        string IdSecteurActivite { get; set; }
        /// <summary>
        /// Emplacement du lieu de dispensation
        /// </summary>
        string Emplacement { get; set; }
        /// <summary>
        /// Date de l'événement en lien avec le dossier CSST
        /// </summary>
        string DateEvenementCsst { get; set; }
        /// <summary>
        /// Date/Heure d'entrée du patient (format : YYYY-MM-DDTHH:mm)
        /// </summary>
        string DateEntree { get; set; }
        /// <summary>
        /// Date/Heure de sortie du patient (format : YYYY-MM-DDTHH:mm)
        /// </summary>
        string DateSortie { get; set; }
        /// <summary>
        /// Date à laquelle l' intervention du patient débute (format : YYYY-MM-DDTHH:mm)
        /// </summary>
        string DateDebutIntervention { get; set; }
        /// <summary>
        /// Heure à laquelle l' intervention du patient débute (format : YYYY-MM-DDTHH:mm)
        /// </summary>
        string HeureDebutIntervention { get; set; }

        /// <summary>
        /// Patient principal
        /// </summary>
        Patient Patient { get; set; }
        /// <summary>
        /// Personne autre que le patient
        /// </summary>
        PersonneAutreQuePatientDetail PersonneAutreQuePatient { get; set; }
        /// <summary>
        /// Situation du patient (STS)
        /// </summary>
        string SituationPatient { get; set; }

        /// <summary>
        /// Lignes de facture
        /// </summary>
        LigneFactureSaisie[] LignesFacture { get; }
        /// <summary>
        /// Ajouter une ligne de facture
        /// </summary>
        /// <param name="item"></param>
        void AddLigneFacture(LigneFactureSaisie item);

        /// <summary>
        /// Diagnostics
        /// </summary>
        string[] Diagnostics { get; }
        /// <summary>
        /// Ajouter un diagnostic
        /// </summary>
        /// <param name="item"></param>
        void AddDiagnostic(string item);

        /// <summary>
        /// Autres informations fournies au système de service pour modifier la recevabilité des lignes de facture
        /// </summary>
        int[] ElementsContexte { get; }
        /// <summary>
        /// Ajouter un élément de contexte
        /// </summary>
        /// <param name="item"></param>
        void AddElementContexte(int item);

        /// <summary>
        /// Identifiant du statut de recevabilité
        /// </summary>
        int IdStatutRecevabilite { get; set; }        
        /// <summary>
        /// Type de demande (liquidation, préliminaire)
        /// </summary>
        string TypeDemande { get; set; }

        /// <summary>
        /// Efface toute les collections de la classe
        /// </summary>
        void ClearLists();

        /// <summary>
        /// Copie du modèle de numéro d'autorisation sélectionné dans la demande
        /// </summary>
        string NumeroAutorisation { get; set; }
    }
}
