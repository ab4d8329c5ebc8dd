/*
 * Declares the COM-visible contract for invoice validation: a list of excluded validations managed
 * by number or index, an Initialiser that receives init arguments and a status journal, and
 * ValiderFacture, which turns a validation context into a result.
 */
using System.Runtime.InteropServices;
using DorleMex.Moneo.Client.Model.Validation;
using DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Client.Controleur.Interface
{
    [Guid("91DEEBB6-B3F4-444F-B079-3D79E9687EC1")]
    [ComVisible(true)]
    public interface IValidationControleur 
    {
        void AddValidationExclue(ValidationExclue validationExclue);
        bool FindValidationExclueParNumero(string numero);
        ValidationExclue GetValidationExclueByIndex(int index);
        void Initialiser(MoneoClientInitArguments arguments, JournalUtils journalStatutInitialisation);
        bool IsValidationExclusionPermise(string numero);
        void RemoveAllValidationExcluesPersistante();
        void RemoveValidationExclueParNumero(string numero);
        int ValidationExcluesCount();
        ResultatValidation ValiderFacture(ContexteValidation Contexte);
    }
}
