using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Personne autre qu'un patient détails.
    /// </summary>
    [Guid("5B59BC66-7668-41AA-A254-5D0234C50C67")]
    [ComVisible(true)]
    public interface IPersonneAutreQuePatientDetail
    {
        /// <summary>
        /// Le nom de la personne.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Le prénom de la personne.
        /// </summary>
        string Prenom { get; set; }
        /// <summary>
        /// Le numéro d'identification de la personne.
        /// </summary>
        string NumeroIdentification { get; set; }
        /// <summary>
        /// Le sexe de la personne.
        /// </summary>
        string Sexe { get; set; }
        /// <summary>
        /// La date de naissance de la personne.
        /// </summary>
        string DateNaissance { get; set; }
        /// <summary>
        /// Le type de personne.
        /// </summary>
        string TypePersonne { get; set; }
    }
}
