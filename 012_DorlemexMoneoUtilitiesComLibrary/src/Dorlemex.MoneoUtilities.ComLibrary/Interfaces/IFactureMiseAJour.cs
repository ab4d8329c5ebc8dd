using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Détail d'un facture client à mettre à jour
    /// </summary>
    [ComVisible(true)]
    [Guid("7541F0D1-FA95-4030-B122-6BBC8FD20422")]
    public interface IFactureMiseAJour
    {
        /// <summary>
        /// Faire une nouvelle révision (préliminaire => liquidation; liquidation => liquidation)
        /// </summary>
        bool NouvelleRevision { get; set; }
        /// <summary>
        /// Numéro de facture RAMQ
        /// </summary>
        long NumeroFactureRamq { get; set; }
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
        LigneFactureMiseAJour[] LignesFacture { get; }
        /// <summary>
        /// Ajouter une ligne de facture
        /// </summary>
        /// <param name="item"></param>
        void AddLigneFacture(LigneFactureMiseAJour item);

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
        /// Code du statut de recevabilité
        /// </summary>
        string StatutRecevabilite { get; set; }
        /// <summary>
        /// Montant total préliminaire
        /// </summary>
        string StrMontantTotalPreliminaire { get; set; }
        /// <summary>
        /// Montant total payé
        /// </summary>
        string StrMontantTotalPaye { get; set; }

        /// <summary>
        /// Message explicatifs
        /// </summary>
        MessageExplicatif[] MessagesExplicatifs { get; }
        /// <summary>
        /// Ajouter un message explicatif
        /// </summary>
        /// <param name="item"></param>
        void AddMessagesExplicatif(MessageExplicatif item);

        /// <summary>
        /// Type de demande (liquidation, préliminaire)
        /// </summary>
        string TypeDemande { get; set; }

        /// <summary>
        /// Message à afficher à l'utilisateur.
        /// </summary>
        string MessageRamq { get; set; }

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
