using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Représente une ligne de facture lors d'un échange avec la biblio
    /// </summary>
    [ComVisible(true)]
    [Guid("61EBDA03-D14B-4F5B-BFB4-D07EFE88E3BC")]
    public interface ILigneFactureClient
    {
        /// <summary>
        /// Code de facturation
        /// </summary>
        CodeFacturation CodeFacturation { get; set; }
        /// <summary>
        /// Code OMIM
        /// </summary>
        string CodeOMIM { get; set; }
        /// <summary>
        /// Code de référence
        /// </summary>
        string CodeReference { get; set; }
        /// <summary>
        /// Date de fin du service réalisé
        /// </summary>
        string DateFinService { get; set; }
        /// <summary>
        /// Date du service réalisé
        /// </summary>
        string DateService { get; set; }
        /// <summary>
        /// Autres informations fournies au système de service pour modifier la recevabilité des lignes de facture
        /// </summary>
        ElementContexte[] ElementsContexte { get; }
        /// <summary>
        /// Autres informations fournies au système de service pour fournir de l'information supplémentaire sur la ligne de facture
        /// </summary>
        ElementMesurable[] ElementsMesurable { get; }
        /// <summary>
        /// Formule pour le calcul du montant total préliminaire
        /// </summary>
        string FormuleCalcul { get; set; }
        /// <summary>
        /// Heure de début du service réalisé
        /// </summary>
        string HeureDebutService { get; set; }
        /// <summary>
        /// Heure de fin du service réalisé réalisé
        /// </summary>
        string HeureFinService { get; set; }
        /// <summary>
        /// Date d'autorisation de la prothèse acrylique amovible complète (PAAC)  - retourné dans histo détail
        /// </summary>
        string DateAutorisationProtheseAcrylique { get; set; }
        /// <summary>
        /// Identifiant MONEO de la ligne
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Code du type de lieu de service attaché au lieu de service de la ligne de facture.
        /// </summary>
        string TypeLieuReference { get; set; }
        /// <summary>
        /// Lieu de service
        /// </summary>
        LieuDispensationAjout LieuReference { get; set; }
        /// <summary>
        /// Code postal du lieu de service
        /// </summary>
        string CodePostalLieuReference { get; set; }
        /// <summary>
        /// Code du territoire du lieu de service
        /// </summary>
        string TerritoireLE171LieuReference { get; set; }
        /// <summary>
        /// Code du territoire du lieu de service
        /// </summary>
        string TerritoireSupraregionalLieuReference { get; set; }
        /// <summary>
        /// Secteur d'activité du lieu de service (Si égal à NULL ou absent, le logiciel utilisera le secteur d'activité de la réclamation).
        /// </summary>
        SecteurActivite SecteurActiviteLieuReference { get; set; }
        /// <summary>
        /// Emplacement du lieu de service
        /// </summary>
        string EmplacementLieuReference { get; set; }
        /// <summary>
        /// Code de précision du lieu de service
        /// </summary>
        string PrecisionLieuLieuReference { get; set; }
        /// <summary>
        /// Code de précision du secteur devient activité du lieu de service
        /// </summary>
        string PrecisionSecteurLieuReference { get; set; }
        /// <summary>
        /// Montant payé pour la dépense préliminaire
        /// </summary>
        int MontantPaye { get; set; }
        /// <summary>
        /// Montant perçu par le professionnel et dûment rempli par le dentiste dans le cadre des MAR
        /// </summary>
        int MontantPercu { get; set; }
        /// <summary>
        /// Montant total préliminaire
        /// </summary>
        int MontantPreliminaire { get; set; }
        /// <summary>
        /// Numéro de la ligne sur la facture
        /// </summary>
        int Numero { get; set; }
        /// <summary>
        /// Rôle du professionnel pour les services reliés à plusieurs intervenants
        /// </summary>
        int Role { get; set; }
        /// <summary>
        /// Date de réalisation de l'examen
        /// </summary>
        string DateRealisationExamen { get; set; }
        /// <summary>
        /// Heure de réalisation de l'examen
        /// </summary>
        string HeureRealisationExamen { get; set; }
        /// <summary>
        /// Date de réception de l’appel
        /// </summary>
        string DateReceptionAppel { get; set; }
        /// <summary>
        /// Heure de réception de l’appel
        /// </summary>
        string HeureReceptionAppel { get; set; }
        /// <summary>
        /// Statut de récevabilité
        /// </summary>
        string StatutRecevabilite { get; set; }
        /// <summary>
        /// Détails identifiants dentaires
        /// </summary>
        DetailDentiste DetailDentiste { get; set; }
        /// <summary>
        /// Autre professionnel interpelé dans la ligne de facture. -- Remarque Pour MONÉO-CANADA, ce bloc n’est plus utilisé disponible pour MONÉO-PRO
        /// </summary>
        ReferenceProfessionnel ReferenceProfessionnel { get; set; }
        /// <summary>
        /// Professionnels(s) ayant participé à la réalisation du service
        /// </summary>
        AutreProfessionnelLigneFacture[] AutresProfessionnels { get; }

        /// <summary>
        /// ajouter element contexte
        /// </summary>
        /// <param name="item"></param>
        void AddElementContexte(ElementContexte item);

        /// <summary>
        /// Ajouter element mesurable
        /// </summary>
        /// <param name="item"></param>
        void AddElementMesurable(ElementMesurable item);

        /// <summary>
        /// Ajouter autre professionnel
        /// </summary>
        /// <param name="item"></param>
        void AddAutreProfessionnel(AutreProfessionnelLigneFacture item);
    }
}
