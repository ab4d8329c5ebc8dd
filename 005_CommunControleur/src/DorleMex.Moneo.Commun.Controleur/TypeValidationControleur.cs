/*
 * Exposes validation types through the CRUD contract and adds a search over all types. Only Lire
 * and Modifier are supported, and both forward to the Moneo data source: Lire turns optional
 * search options into request fields, and Modifier sends the given TypeValidation in a put
 * request. Creer and Supprimer throw NotSupportedException.
 */
using DorleMex.Moneo.Commun.Controleur.Contexte;
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model.OptionRecherche;
using DorleMex.Moneo.Commun.Model.Validation;
using System;
using System.Collections.Generic;

namespace DorleMex.Moneo.Commun.Controleur
{
    public class TypeValidationControleur : BaseControleur, ICrud
    {
        public TypeValidationControleur()
        {
        }

        public object Creer(ContexteCreer contexte)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lire un type de validation.
        /// Options:
        ///     Version         Version desirée
        ///     Complet         Charger la version complete (avec les règles et les validations)
        ///     ExpandExclusions Passer la version simplifiée de type de validation en version detaillée
        /// </summary>
        public object Lire(ContexteLire contexte)
        {
            // The id is required; a null context or a null id is reported as a null context
            // argument.
            if (contexte == null || contexte.IdExterne == null)
            {
                throw new ArgumentNullException("contexte");
            }

            var request = new GetTypeValidationRequete()
            {
                IdExterne = contexte.IdExterne,
            };

            // Options must be an OptionsRechercheTypeValidation or null, since a direct cast
            // throws for any other type; without options the request carries only the id.
            var options = (OptionsRechercheTypeValidation)contexte.Options;
            if (options != null)
            {
                request.ExpandExclusions = options.ExpandExclusions;
                // Version is sent as text through its ToString.
                request.Version = options.Version.ToString();
                request.Complet = options.Complet;
            }


            var reponse = DataSource.Route.Moneo.GetTypeValidation(request);
            if (reponse == null)
            {
                return reponse;
            }

            return reponse;
        }

        /// <summary>
        /// Modifier un type de validation selon le type de validation passé en parametre
        /// </summary>
        public object Modifier(ContexteModifier contexte)
        {
            // A null context, or an entity that is not a TypeValidation, both throw
            // ArgumentNullException.
            if (contexte == null || contexte.Entite as TypeValidation == null)
            {
                throw new ArgumentNullException("contexte");
            }

            var typeValidation = contexte.Entite as TypeValidation;
            if (typeValidation == null)
            {
                throw new ArgumentNullException("typeValidation");
            }

            var request = new PutTypeValidationRequete();
            request.typeValidation = contexte.Entite as TypeValidation;
            var reponse = DataSource.Route.Moneo.PutTypeValidation(request);

            return reponse;
        }

        public void Supprimer(ContexteSupprimer contexte)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Options are dereferenced directly, so a null argument throws NullReferenceException; the
        /// data source result is returned as is.
        /// </summary>
        public IReadOnlyList<TypeValidation> Rechercher(OptionsRechercheTypeValidation options)
        {
            var request = new GetTypeValidationsRequete()
            {
                Version = options.Version.ToString(),
                ExpandExclusions = options.ExpandExclusions,
                Complet = options.Complet
            };

            var reponse = DataSource.Route.Moneo.GetTypesValidation(request);
            return reponse;
        }
    }
}
