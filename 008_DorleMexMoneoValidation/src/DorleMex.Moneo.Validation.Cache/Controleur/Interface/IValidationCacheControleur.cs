using System.Collections.Generic;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;

namespace DorleMex.Moneo.Validation.Cache.Controleur.Interface
{
    using Commun = global::DorleMex.Moneo.Commun;

    /// <summary>
    /// Controlleur du cache de validations
    /// </summary>
    public interface IValidationCacheControleur
    {
        /// <summary>
        /// Numero de version du client
        /// </summary>
        long VersionClient { get; set; }

        /// <summary>
        /// Numero de version su serveur
        /// </summary>
        long VersionServeur { get; set; }

        /// <summary>
        /// Retourner la liste des types de validations
        /// </summary>
        /// <returns>Liste des types de validation</returns>
        IList<TypeValidation> ListTypeValidation();

        /// <summary>
        /// Modifier les types de validations
        /// </summary>
        /// <param name="typeValidations">Liste des types de validation a modifier</param>
        /// <returns>Numero de version apres la modification</returns>
        int ModifierTypeValidations(IList<TypeValidation> typeValidations);

        /// <summary>
        /// Supprimer les types de validazions
        /// </summary>
        /// <param name="typeValidations">Liste des type de validations a supprimer</param>
        /// <returns>Numero de version apres la suppression</returns>
        int SupprimerTypeValidations(IList<TypeValidation> typeValidations);

        /// <summary>
        /// Lister les validations
        /// </summary>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidation();

        /// <summary>
        /// Lister les validations de la base
        /// </summary>
        IList<Commun.Model.Validation.Validation> ListValidationBase();

        /// <summary>
        /// Lister les validations par type
        /// </summary>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationByType(string typeValidation);

        /// <summary>
        /// Lister les validations d'exclusion
        /// </summary>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationExclusion();

        /// <summary>
        /// Liste de validations par code de facturation
        /// </summary>
        /// <param name="codesFacturation">Liste codes de facturation</param>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationParCodesFacturation(IList<int> codesFacturation);

        /// <summary>
        /// Liste de validations par elements de contexte
        /// </summary>
        /// <param name="elementsContexte">Liste elements de contexte</param>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationParElementsContexte(IList<int> elementsContexte);

        /// <summary>
        /// Liste de validations par locality
        /// </summary>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationParLocalites();

        /// <summary>
        /// Liste de validations par secteurs d'activite
        /// </summary>
        /// <returns>Liste des validations</returns>
        IList<Commun.Model.Validation.Validation> ListValidationParSecteursActivite();

        /// <summary>
        /// Modifier les validations
        /// </summary>
        /// <param name="validations">Liste des validations a modifier</param>
        /// <returns>Numero de version apres la modification</returns>
        int ModifierValidations(IList<Commun.Model.Validation.Validation> validations);

        /// <summary>
        /// Supprimer les validations
        /// </summary>
        /// <param name="validations">Liste des validations a supprimer</param>
        /// <returns>Numero de version apres la suppression</returns>
        int SupprimerValidations(IList<Commun.Model.Validation.Validation> validations);

        /// <summary>
        /// Liste de codes de facturation de vulnerabilite
        /// </summary>
        /// <returns>Liste des codes de facturation</returns>
        IList<CodeFacturationVulnerabilite> ListCodeFacturationVulnerabilite();

        /// <summary>
        /// Liste de groupes de codes de facturation
        /// </summary>
        /// <returns>Liste des groupes codes de facturation</returns>
        IList<GroupeCodeFacturation> ListGroupeCodeFacturation();

        /// <summary>
        /// Liste de eléments de contexte utilisés par une exclusion
        /// </summary>
        /// <returns>Liste des éléments de contexte</returns>
        IList<ElementContexte> ListElementContexteACopier();

        /// <summary>
        /// Charger une validation
        /// </summary>
        /// <param name="numero">Numéro de la validation</param>
        Commun.Model.Validation.Validation GetValidationParNumero(string numero);
    }
}
