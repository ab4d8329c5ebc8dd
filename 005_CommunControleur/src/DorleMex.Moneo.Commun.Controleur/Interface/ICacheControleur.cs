/*
 * Defines a cache of validation data: Initialiser receives a JournalUtils, and RafraichirCache
 * takes a complet flag that defaults to false. The query methods read validations by billing
 * codes, context elements, locality code or activity sector code, the exclusive and base sets,
 * billing code groups, vulnerable billing codes, context elements to copy, and a single validation
 * by number.
 */
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Controleur.Interface
{
    using Validation = global::DorleMex.Moneo.Commun.Model.Validation.Validation;

    public interface ICacheControleur
    {
        void Initialiser(JournalUtils journalStatutInitialisation);

        void RafraichirCache(bool complet = false);

        #region Requetes

        IReadOnlyCollection<Validation> ListValidationParCodeFacturation(IList<int> codesFacturation);

        IReadOnlyCollection<Validation> ListValidationParElementContexte(IList<int> elementsContexte);

        IReadOnlyCollection<Validation> ListValidationParLocalite(string code);

        IReadOnlyCollection<Validation> ListValidationParSecteurActivite(string code);

        IReadOnlyCollection<Validation> ListValidationExclusive();

        IReadOnlyCollection<Validation> ListValidationBase();

        IReadOnlyCollection<GroupeCodeFacturation> ListGroupeCodeFacturation();

        IReadOnlyCollection<CodeFacturationVulnerabilite> ListCodesFacturationVulnerabilite();

        IReadOnlyCollection<Model.ElementContexte> ListElementsContextesACopier();

        Validation GetValidationParNumero(string numero);

        #endregion
    }
}
