using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Représente une ligne de facture
    /// </summary>
    [ComVisible(true)]
    [Guid("2081C66B-8C56-43D6-9855-9EAC8958566C")]
    public interface ILigneFacture
    {
        /// <summary>
        /// Identifiant MONÉO de la ligne.
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Numéro de ligne
        /// </summary>
        int Numero { get; set; }
        /// <summary>
        /// Code de facturation
        /// </summary>
        CodeFacturation CodeFacturation { get; set; }
        /// <summary>
        /// Date du service réalisé
        /// </summary>
        string DateService { get; set; }
        /// <summary>
        /// Rôle du responsable de la ligne. Pour les services multidisciplinaires (2=1ère consultation; 3=suivi subséquent)
        /// </summary>
        int Role { get; set; }

        /// <summary>
        /// Autres informations fournies au système de service pour modifier la recevabilité des lignes de facture
        /// </summary>
        ElementContexte[] ElementsContexte { get; set; }
        /// <summary>
        /// Autres informations fournies au système de service pour fournir de l'information supplémentaire sur la ligne de facture
        /// </summary>
        ElementMesurable[] ElementsMesurable { get; set; }
        /// <summary>
        /// Numéro de référence d'un autre professionnel
        /// </summary>
        string CodeReference { get; set; }
        /// <summary>
        /// Date de fin du service réalisé
        /// </summary>
        string DateFinService { get; set; }
        /// <summary>
        /// Heure de début du service réalisé le format (HHmm)
        /// </summary>
        string HeureDebutService { get; set; }
        /// <summary>
        /// Heure de fin du service réalisé le format (HHmm)
        /// </summary>
        string HeureFinService { get; set; }
        /// <summary>
        /// Type de l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string TypeReferenceProfessionnel { get; set; }
        /// <summary>
        /// Licence de l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string LicenceReferenceProfessionnel { get; set; }
        /// <summary>
        /// Nom de l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string NomReferenceProfessionnel { get; set; }
        /// <summary>
        /// Prénom de l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string PrenomReferenceProfessionnel { get; set; }
        /// <summary>
        /// Territoire dans lequel exerce l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string TerritoireReferenceProfessionnel { get; set; }
        /// <summary>
        /// Profession de l'autre professionnel ayant participé à la réalisation du service et qui est responsable de la ligne associée
        /// </summary>
        string TypeProfessionReferenceProfessionnel { get; set; }
        /// <summary>
        /// Lieu de service
        /// </summary>
        LieuDispensation LieuReference { get; set; }
        /// <summary>
        /// Type de lieu de service attaché au lieu de service de la ligne de facture
        /// </summary>
        string TypeLieuReference { get; set; }
        /// <summary>
        /// Code OMIM attribué à la ligne de facture "retrait d'une prothèse dentaire amovible complète"
        /// </summary>
        string CodeOmim { get; set; }
        /// <summary>
        /// Date de demande (Dans nouvelle admissibilité 2018)
        /// </summary>
        string DateDemandeReference { get; set; }
        /// <summary>
        /// Heure de demande (Dans nouvelle admissibilité 2018)
        /// </summary>
        string HeureDemandeReference { get; set; }
        /// <summary>
        /// Secteur d'activité de lieu de service (si différent du secteur d'activité de la facture)
        /// </summary>
        SecteurActivite SecteurActiviteLieuReference { get; set; }
        /// <summary>
        /// Emplacement du lieu de service
        /// </summary>
        string EmplacementLieuReference { get; set; }
        /// <summary>
        /// Code postal du lieu de service
        /// </summary>
        string CodePostalLieuReference { get; set; }
        /// <summary>
        /// Code de territoire du Lieu de référence (LE171)
        /// </summary>
        string TerritoireLE171LieuReference { get; set; }
        /// <summary>
        /// Code de territoire du Lieu de référence
        /// </summary>
        string TerritoireSupraregionalLieuReference { get; set; }
        /// <summary>
        /// code de précision du lieu de service
        /// </summary>
        string PrecisionLieuReference { get; set; }
        /// <summary>
        /// code de précision du secteur d'activité de la ligne
        /// </summary>
        string PrecisionSecteurLieuReference { get; set; }
        /// <summary>
        /// Montant perçu par le professionnel et dûment rempli par le dentiste dans le cadre des MAR
        /// </summary>
        int MontantPercu { get; set; }
        /// <summary>
        /// Statut de récevabilité
        /// </summary>
        StatutRecevabiliteLigneFacture StatutRecevabilite { get; set; }
        /// <summary>
        /// Montant total préliminaire facturé
        /// </summary>
        string StrMontantPreliminaire { get; set; }
        /// <summary>
        /// Montant facturé payé
        /// </summary>
        string StrMontantPaye { get; set; }
        /// <summary>
        /// Formule de calcul du montant facturé (Moneo-Pro)
        /// </summary>
        string FormuleCalcul { get; set; }



    }
}
