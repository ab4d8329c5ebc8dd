/*
 * Exposes the validation engine to COM callers, mapping between this library's validation models
 * and the engine's models with AutoMapper. The constructor chains a validation cache controller
 * into a cache controller and creates the engine. Initialiser readies the cache and hands it to
 * the engine. The exclusion methods forward to the engine unchanged.
 */
using DorleMex.Moneo.Client.DataSource.Controleur;
using DorleMex.Moneo.Client.Controleur.Interface;
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Validation.Cache.Controleur;
using DorleMex.Moneo.Validation.Cache.Controleur.Interface;
using DorleMex.Moneo.Validation.Engin;
using DorleMex.Moneo.Commun.Controleur.Resultat;
using System;
using AutoMapper;
using System.Runtime.InteropServices;

using CommunUtilsModel = DorleMex.Moneo.Commun.Utils;

namespace DorleMex.Moneo.Client.Controleur
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through IValidationControleur.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9F244633-D573-4FB5-9DEE-52EC7DFDE50B")]
    [ComVisible(true)]
    public class ValidationControleur : IValidationControleur
    {
        private readonly EnginValidation _enginValidation;
        private readonly ICacheControleur _cacheController;
        private readonly IValidationCacheControleur _validationCacheControleur;

        public ValidationControleur()
        {
            try
            {
                _validationCacheControleur = new ValidationCacheControleur();
                // The cache controller receives the same validation cache object that Initialiser
                // later sets the server version on.
                _cacheController = new CacheControleur(_validationCacheControleur);
                _enginValidation = new EnginValidation();
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message is the full text of
                // the original, so callers lose the original type and see its stack only as text.
                throw new Exception(e.ToString());
            }
        }

        #region "API ValidationExclue"

        public void AddValidationExclue(Model.Validation.ValidationExclue validationExclue)
        {
            // The static Mapper must already hold a map from the client model to the engine model,
            // or Map throws.
            _enginValidation.AddValidationExclues(Mapper.Map<Validation.Commun.Model.ValidationExclue>(validationExclue));
        }

        public Model.Validation.ValidationExclue GetValidationExclueByIndex(int index)
        {
            return Mapper.Map<Model.Validation.ValidationExclue>(_enginValidation.GetValidationExclueByIndex(index));
        }

        #endregion

        public void Initialiser(MoneoClientInitArguments arguments, CommunUtilsModel.JournalUtils journalStatutInitialisation)
        {
            try
            {
                // The version is set before the cache controller, which was built around this same
                // object, is initialised.
                _validationCacheControleur.VersionServeur = arguments.ValidationVersionServeur;
                _cacheController.Initialiser(journalStatutInitialisation);
                _enginValidation.Initialiser(_cacheController);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        #region ValidationEnginInterfaceExclusion

        public void RemoveAllValidationExcluesPersistante()
        {
            _enginValidation.RemoveAllValidationExcluesPersistante();
        }

        public void RemoveValidationExclueParNumero(string numero)
        {
            _enginValidation.RemoveValidationExclueParNumero(numero);
        }

        public bool FindValidationExclueParNumero(string numero)
        {
            return _enginValidation.FindValidationExclueParNumero(numero);
        }

        public bool IsValidationExclusionPermise(string numero)
        {
            return _enginValidation.IsValidationExclusionPermise(numero);
        }

        public int ValidationExcluesCount()
        {
            return _enginValidation.ValidationExcluesCount();
        }
        #endregion
        #region "API ValidationEngin"
        public Model.Validation.ResultatValidation ValiderFacture(Model.Validation.ContexteValidation contexte)
        {
            try
            {
                // The engine takes its input as an object array; here the array holds one element,
                // the mapped context.
                var arguments = new object[] { Mapper.Map<Validation.Commun.Model.ContexteValidation>(contexte) };
                ResultatCommand resultat = _enginValidation.Executer(arguments);
                return Mapper.Map<Model.Validation.ResultatValidation>(resultat);
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
        #endregion

    }
}
