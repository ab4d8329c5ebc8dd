using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une pré-facture.
    /// </summary>
    [Guid("0FF2F372-2AF8-48BF-8306-BA537A28B7C2")]
    [ComVisible(true)]
    public interface IPreFacture
    {
        /// <summary>
        /// Date de l'accident de la CSST.
        /// </summary>
        string DateCsst { get; set; }
        /// <summary>
        /// Date de l'accident de la DPA.
        /// </summary>
        string DateEvenementDPA { get; set; }
        /// <summary>
        /// Date de l'accident de la DDM.
        /// </summary>
        string DateEvenementDDM { get; set; }
        /// <summary>
        /// Date d'entrée.
        /// </summary>
        string DateEntree { get; set; }
        /// <summary>
        /// Date de sortie.
        /// </summary>
        string DateSortie { get; set; }
        /// <summary>
        /// Commentaire(s) relative à la pré-facture.
        /// </summary>
        string Note { get; set; }
        /// <summary>
        /// Type de pré-facture contenue dans le présent message. Valeurs valides :<br />- RECONTACTER_BENEFICIAIRE : À recontacter relativement au service/évènement saisi<br />- FACTURATION : Soit pour inscription et offrir des services dispensés<br />- DENSITE : Pour demander l'inscription et offrir des services par un professionnel exercant en zone sous-médicalisée au GMF où le bénéficiaire est inscrit
        /// </summary>
        string TypePrefacture { get; set; }
        /// <summary>
        /// Type de prestation utilisé ou uniquement inscription. Valeurs possibles :<br />- INITIALE : Nouvelle intervention du bénéficiaire <br />- CONTROLE/SUIVI : Suivi médical dans le cadre d'un épisode de soins déjà en cours <br />- INSCRIPTION_SEULE : Service non rendu, inscription seulement<br />- DEPLACEMENT
        /// </summary>
        string SituationPatient { get; set; }
        /// <summary>
        /// Type de lieu de dispensation comme spécifié par MONÉO. Valeurs valides:<br />- INTERNE : Le service a été rendu dans l'entreprise, l'emplacement du service est donc connu et spécifié à l'élément EmplacementLieuReference. <br />- HORSETABLISSEMENT : Le service a été rendu en dehors de l'entreprise, l'adresse est spécifie à l'élément AdresseLieuReference. <br />- CODEPOSTAL : Le service a été rendu au cabinet, au domicile ou au travail du patient, le code postal est spécifie à l'élément CodePostalLieuReference.
        /// </summary>
        string TypeLieuReference { get; set; }
        /// <summary>
        /// Le lieu de dispensation.
        /// </summary>
        LieuDispensation LieuReference { get; set; }
        /// <summary>
        /// Le code postal du lieu de dispensation.
        /// </summary>
        string CodePostalLieuReference { get; set; }
        /// <summary>
        /// Lieu ou service rendu au bureau.
        /// </summary>
        SecteurActivite SecteurActiviteLieuReference { get; set; }
        /// <summary>
        /// Emplacement où s'est déroulé le service dans l'entreprise. Seulement pour pré-factures de type INTERNE.
        /// </summary>
        string EmplacementLieuReference { get; set; }
        /// <summary>
        /// Précision sur le lieu de service rendu. Valeur facultative, renseigner une valeur dans le champ AUTRE.
        /// </summary>
        string PrecisionLieuLieuReference { get; set; }
        /// <summary>
        /// Précision sur le lieu ou le service a été rendu. Valeur facultative, renseigner une valeur dans le champ AUTRE.
        /// </summary>
        string PrecisionSecteurLieuReference { get; set; }
        /// <summary>
        /// Liste des diagnostics associé à la pré-facture.<br/>Minimum d'un diagnostics ou d'une justification dans les informations supplémentaires de la pré-facture. <br/>Pour les optométristes ayant le diagnostique "Soin seul" activé dans Moneo, le diagonostic n'est pas obligatoire. On affiche une popup demandant de confirmer que le patient est en visite simple sans diagnostic.
        /// </summary>
        Diagnostic[] Diagnostics { get; set; }
        /// <summary>
        /// Lignes de facturation associées à la pré-facture. Moneo empêchera la pré-facturation d'un code lorsque le ratio minimum sera atteint.
        /// </summary>
        LignePreFacture[] Lignes { get; set; }
        /// <summary>
        /// Le nombre de LignePreFacture dans <see cref="Lignes"/>.
        /// </summary>
        int LignesCount { get; }
        /// <summary>        
        /// La LignePreFacture à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="Lignes"/>.</param>
        /// <returns>La LignePreFacture à l'index indiqué de <see cref="Lignes"/> s'il existe, sinon <c>null</c>.</returns>
        LignePreFacture GetLigne(int index);
        /// <summary>
        /// Le nombre de Diagnostic dans <see cref="Diagnostics"/>.
        /// </summary>
        int DiagnosticsCount { get; }
        /// <summary>        
        /// Le Diagnostic à l'index indiqué.
        /// </summary>        
        /// <param name="index">Indice dans <see cref="Diagnostics"/>.</param>
        /// <returns>Le Diagnostic à l'index indiqué de <see cref="Diagnostics"/> s'il existe, sinon <c>null</c>.</returns>
        Diagnostic GetDiagnostic(int index);
        /// <summary>
        /// Indique si le professionnel considère le patient comme inscrit.
        /// </summary>
        string PatientConsidereInscrit { get; set; }
        /// <summary>
        /// Indique si le professionnel considère le patient comme vulnérable.
        /// </summary>
        string PatientConsidereVulnerable { get; set; }

    }
}
