using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Représente une ligne de facture
    /// </summary>
    [ComVisible(true)]
    [Guid("2E8D6F4E-CF37-4EFE-BA48-F72CD669ED68")]
    public interface ILigneFactureMiseAJour
    {
        /// <summary>
        /// Numéro de la ligne sur la facture.
        /// </summary>
        int Numero { get; set; }
        /// <summary>
        /// Identifiant du code de facturation pour la mise à jour
        /// </summary>
        int IdCodeFacturation { get; set; }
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
        int[] ElementsContexte{ get; }
        /// <summary>
        /// Ajouter élément de contexte
        /// </summary>
        void AddElementContexte(int item);

        /// <summary>
        /// Autres informations fournies au système de service pour fournir de l'information supplémentaire sur la ligne de facture
        /// </summary>
        ElementMesurable[] ElementsMesurable { get; }
        /// <summary>
        /// Ajouter élément mesurable
        /// </summary>
        void AddElementMesurable(ElementMesurable item);

        /// <summary>
        /// Numéro de référence d'un autre professionnel
        /// </summary>
        string CodeReference { get; set; }
        /// <summary>
        /// Date de fin du service réalisé
        /// </summary>
        string DateFinService { get; set; }
        /// <summary>
        /// Heure de début du service réalisé
        /// </summary>
        string HeureDebutService { get; set; }
        /// <summary>
        /// Heure de fin du service réalisé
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
        /// Identifiant MONÉO du lieu de service.
        /// </summary>
        string IdLieuReference { get; set; }
        /// <summary>
        /// Code du type de lieu de service attaché au lieu de service de la ligne de facture
        /// </summary>
        string TypeLieuReference { get; set; }
        /// <summary>
        /// Code du statut de recevabilité
        /// </summary>
        string StatutRecevabilite { get; set; }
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
