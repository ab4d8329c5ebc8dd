using System.Runtime.InteropServices;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces
{
    /// <summary>
    /// Interface représentant une Admissibilité.
    /// </summary>
    [Guid("2C056DF7-D90D-4EC4-A632-E53F5E83AF08")]
    [ComVisible(true)]
    public interface IPatientAdmissibilite
    {
        /// <summary>
        /// Le code permanent du bénéficiaire.
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// Description liée au code du bénéficiaire.
        /// </summary>
        string DescriptionCode { get; set; }
        /// <summary>
        /// Le nom de famille du bénéficiaire.
        /// </summary>
        string Nom { get; set; }
        /// <summary>
        /// Le prénom du bénéficiaire.
        /// </summary>
        string Prenom { get; set; }
        /// <summary>
        /// Le sexe du bénéficiaire.
        /// </summary>
        string Sexe { get; set; }
        /// <summary>
        /// La date de naissance du bénéficiaire.
        /// </summary>
        string DateNaissance { get; set; }
        /// <summary>
        /// Le statut d'admissibilité du bénéficiaire en date de consultation.
        /// </summary>
        string StatutAdmissibilite { get; set; }
        /// <summary>
        /// La date de la dernière vérification de l'admissibilité de la part de Moneo pour ce bénéficiaire.
        /// </summary>
        string DateVerification { get; set; }
        /// <summary>
        /// Message d'adissibilité Quand le statut d'admissibilité est inadmissible, le système fournit les critères d'inadmissibilité rencontrés par le bénéficiaire (voir annexe ? Messages d'inadmissibilité). Si la source de ces messages est la RAMQ, les messages sont dans la langue du bénéficiaire. Attention, les messages de la base interne sont encore dans la langue d'origine.
        /// </summary>
        string MessageInadmissibilite { get; set; }
    }
}
