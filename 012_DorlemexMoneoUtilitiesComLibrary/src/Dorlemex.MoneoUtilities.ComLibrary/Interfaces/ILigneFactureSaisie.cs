using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Représente une ligne de facture
    /// </summary>
    [ComVisible(true)]
    [Guid("4AFAA844-8FD6-4A2A-8346-EA5A1EB47BE0")]
    public interface ILigneFactureSaisie
    {
        /// <summary>
        /// Numéro de la ligne sur la facture.
        /// </summary>
        int Numero { get; set; }
        /// <summary>
        /// Identifiant du code de facturation pour la création d'une ligne à saisir. 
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
        int[] ElementsContexte { get; }
        /// <summary>
        /// Ajouter un élément contexte
        /// </summary>
        void AddElementContexte(int item);

        /// <summary>
        /// Autres informations fournies au système de service pour fournir de l'information supplémentaire sur la ligne de facture
        /// </summary>
        ElementMesurable[] ElementsMesurable { get; }
        /// <summary>
        /// Ajouter un élément mesurable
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
    }
}
