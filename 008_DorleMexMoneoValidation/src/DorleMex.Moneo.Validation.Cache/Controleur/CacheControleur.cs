/*
 * Keeps an in-memory index of validation rules that sits over a local data source, after bringing
 * that store in line with the server. Initialiser must run first. It calls RafraichirCache, which
 * updates the local validation types and validations to the server version, and then
 * ConstruireIndex, which loads fixed lists and builds lookup dictionaries by activity sector and
 * by locality. Lookups by billing code or context element start empty and fill on demand: codes
 * missing from their dictionary are fetched from the data source and stored for later calls. Until
 * Initialiser has run, every index field stays null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using log4net;
using DorleMex.Moneo.Commun.Controleur.Interface;
using DorleMex.Moneo.Commun.DataSource.Requete;
using DorleMex.Moneo.Commun.DataSource.Route;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Cache.Controleur.Interface;
using ElementContexte = DorleMex.Moneo.Commun.Model.ElementContexte;

namespace DorleMex.Moneo.Validation.Cache.Controleur
{
    using Commun = global::DorleMex.Moneo.Commun;

    public class CacheControleur : ICacheControleur
    {
        private readonly IValidationCacheControleur _dataSource;
        /// <summary>
        /// Maps a billing code to its validations; it is emptied in ConstruireIndex and grows each
        /// time ListValidationParCodeFacturation meets a code it does not yet hold.
        /// </summary>
        private Dictionary<int, ReadOnlyCollection<Commun.Model.Validation.Validation>> _indexCodesFacturation;
        /// <summary>
        /// Conflict and newborn-hospitalisation validations whose billing codes were swapped with
        /// their rule's codes in ConstruireIndex; used to complete lookups for billing codes not
        /// yet indexed.
        /// </summary>
        private IReadOnlyCollection<Commun.Model.Validation.Validation> _indexCodesFacturationBase;
        private IReadOnlyCollection<CodeFacturationVulnerabilite> _indexCodesFacturationVulnerabilite;
        /// <summary>
        /// Maps a context element code to its validations; it is filled only by the list overload
        /// of ListValidationParElementContexte.
        /// </summary>
        private Dictionary<int, ReadOnlyCollection<Commun.Model.Validation.Validation>> _indexElementsContexte;
        private IReadOnlyCollection<ElementContexte> _indexElementsContextesACopier;
        private IReadOnlyCollection<GroupeCodeFacturation> _indexGroupesCodeFacturation;
        /// <summary>
        /// Built once in ConstruireIndex from validations with localities; lookups never add to it.
        /// </summary>
        private Dictionary<string, ReadOnlyCollection<Commun.Model.Validation.Validation>> _indexLocalites;
        /// <summary>
        /// Built once in ConstruireIndex from validations with activity sectors; lookups never add
        /// to it.
        /// </summary>
        private Dictionary<string, ReadOnlyCollection<Commun.Model.Validation.Validation>> _indexSecteursActivite;
        private IReadOnlyCollection<Commun.Model.Validation.Validation> _indexValidationsBase;
        private IReadOnlyCollection<Commun.Model.Validation.Validation> _indexValidationsExclusive;

        private static readonly ILog _log = LogManager.GetLogger(typeof(CacheControleur));

        //Constructeur utilisé par StructureMap

        public CacheControleur(IValidationCacheControleur dataSource)
        {
            _dataSource = dataSource;
        }

        //Constructeur servant à abstraire l'instanciation de IValidationCacheControleur lors des test
        //Ne pas supprimer!!!
        public CacheControleur()
        {
        }

        public void Initialiser(JournalUtils journalStatutInitialisation)
        {
            // The status is set before each phase so the journal shows the running step; the
            // refresh comes before indexing because ConstruireIndex reads the local store that
            // RafraichirCache updates.
            journalStatutInitialisation.Statut = Cache.Properties.Resources.MiseAJourValidationEnCours;
            RafraichirCache();

            journalStatutInitialisation.Statut = Cache.Properties.Resources.InitialisationIndexValidation;
            ConstruireIndex();
        }

        /// <summary>
        /// These list accessors return the collections loaded by ConstruireIndex, or null if
        /// Initialiser was never called.
        /// </summary>
        public IReadOnlyCollection<CodeFacturationVulnerabilite> ListCodesFacturationVulnerabilite()
        {
            return _indexCodesFacturationVulnerabilite;
        }

        public IReadOnlyCollection<ElementContexte> ListElementsContextesACopier()
        {
            return _indexElementsContextesACopier;
        }

        public IReadOnlyCollection<GroupeCodeFacturation> ListGroupeCodeFacturation()
        {
            return _indexGroupesCodeFacturation;
        }

        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationBase()
        {
            return _indexValidationsBase;
        }

        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationExclusive()
        {
            return _indexValidationsExclusive;
        }

        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationParCodeFacturation(IList<int> codesFacturation)
        {
            // Collects index hits first, then rows for the missing codes; a validation indexed
            // under several requested codes is added once per matching code.
            var resultat = new List<Commun.Model.Validation.Validation>();

            var indexNonTrouve = new List<int>();
            foreach (var code in codesFacturation)
            {
                ReadOnlyCollection<Commun.Model.Validation.Validation> validations;

                //Dans la recherche des index si nous ne trouvons pas l'information alors nous l'ajoutons dans la liste  indexNonTrouve
                if (_indexCodesFacturation.TryGetValue(code, out validations))
                    resultat.AddRange(validations);
                else
                {
                    // Each missing code is kept once, so it is fetched and indexed once, and
                    // Dictionary.Add below never meets the same key twice in one call.
                    if (!indexNonTrouve.Any(cf => cf == code))
                        indexNonTrouve.Add(code);
                }
            }

            if (indexNonTrouve.Any())
            {
                // A single data source call covers all the missing codes together.
                var listValidations = _dataSource.ListValidationParCodesFacturation(indexNonTrouve);
                resultat.AddRange(listValidations);

                //Dans le cas ou nous avons une information que l'index ne connait pas
                // alors on ajoute dans l'index la nouvelle information 
                foreach (var codeFacturation in indexNonTrouve)
                {
                    // Adds the base validations that carry this code and are not yet in the
                    // result. Example: code 42 is missing, the data source returns V1, and the
                    // base list holds V1 and V7 with code 42, so only V7 is added.
                    resultat.AddRange(_indexCodesFacturationBase
                        .Where(
                            icfb =>
                                icfb.CodesFacturation
                                    .Any(cf => cf.Code == codeFacturation) && !resultat.Contains(icfb)));

                    // The new entry takes every result validation carrying this code, including
                    // ones found through other requested codes; the key is absent because only
                    // missed codes reach this loop.
                    _indexCodesFacturation.Add(codeFacturation, new ReadOnlyCollection<Commun.Model.Validation.Validation>(resultat
                        .Where(nv => nv.CodesFacturation
                            .Any(cf => cf.Code == codeFacturation)).ToList()));
                }
            }


            return new ReadOnlyCollection<Commun.Model.Validation.Validation>(resultat);
        }

        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationParElementContexte(IList<int> elementsContexte)
        {
            var resultat = new List<Commun.Model.Validation.Validation>();

            var indexNonTrouve = new List<int>();
            foreach (var code in elementsContexte)
            {
                ReadOnlyCollection<Commun.Model.Validation.Validation> validations;

                //Dans la recherche des index si nous ne trouvons pas l'information alors nous l'ajoutons dans la liste  indexNonTrouve
                if (_indexElementsContexte.TryGetValue(code, out validations))
                    resultat.AddRange(validations);
                else
                {
                    if (!indexNonTrouve.Any(ec => ec == code))
                        indexNonTrouve.Add(code);
                }
            }

            if (indexNonTrouve.Any())
            {
                // Unlike the billing code path, no base validations are merged in here.
                var listValidations = _dataSource.ListValidationParElementsContexte(indexNonTrouve);
                resultat.AddRange(listValidations);

                //Dans le cas ou nous avons une information que l'index ne connait pas
                // alors on ajoute dans l'index la nouvelle information 
                foreach (var elementContexte in indexNonTrouve)
                {
                    // The index entry is built only from the rows just fetched, not from the whole
                    // result.
                    _indexElementsContexte.Add(
                        elementContexte,
                        new ReadOnlyCollection<Commun.Model.Validation.Validation>(
                            listValidations.Where(nv => nv.ElementsContexte.Any(cf => cf.Code == elementContexte)).ToList()));
                }
            }


            return new ReadOnlyCollection<Commun.Model.Validation.Validation>(resultat);
        }

        /// <summary>
        /// Reads the dictionary only and never queries the data source, so it returns null unless a
        /// list lookup has already indexed this code.
        /// </summary>
        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationParElementContexte(int code)
        {
            ReadOnlyCollection<Commun.Model.Validation.Validation> validations;

            _indexElementsContexte.TryGetValue(code, out validations);
            return validations;
        }

        /// <summary>
        /// TryGetValue leaves the output null when no validation lists this locality, and that null
        /// is returned.
        /// </summary>
        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationParLocalite(string code)
        {
            ReadOnlyCollection<Commun.Model.Validation.Validation> validations;
            _indexLocalites.TryGetValue(code, out validations);
            return validations;
        }

        public IReadOnlyCollection<Commun.Model.Validation.Validation> ListValidationParSecteurActivite(string code)
        {
            ReadOnlyCollection<Commun.Model.Validation.Validation> validations;
            _indexSecteursActivite.TryGetValue(code, out validations);
            return validations;
        }

        public void RafraichirCache(bool complet = false)
        {
            // An incremental refresh is skipped once the client version has caught up; complet set
            // to true forces a full resync anyway.
            if (_dataSource.VersionClient >= _dataSource.VersionServeur && !complet)
                return;

            var v = new GetTypeValidationsRequete
            {
                Version = VersionEnumeration.courante.ToString(),
                ExpandExclusions = false
            };
            // Types are synced first: local types absent from the server list are deleted, then
            // every server type is written.
            var listTypeValidationServeur = Commun.DataSource.Route.Moneo.GetTypesValidation(v);
            var listTypeCache = listTypeValidationServeur.Select(o => o.Type).ToList();
            var listTypeValidationSupprimer = _dataSource
                .ListTypeValidation()
                .Where(o => !listTypeCache.Contains(o.Type))
                .ToList();
            if (listTypeValidationSupprimer.Count > 0)
                _dataSource.SupprimerTypeValidations(listTypeValidationSupprimer);

            _dataSource.ModifierTypeValidations(listTypeValidationServeur);


            // The server returns the validations changed since the client version, with complet
            // passed along.
            var listValidationAMettreAJour = Commun.DataSource.Route.Moneo.GetValidationsVersionCourante(_dataSource.VersionClient, complet);
            List<Commun.Model.Validation.Validation> listValidationAModifier;
            List<Commun.Model.Validation.Validation> listValidationASupprimer;
            if (complet)
            {
                // In a full refresh, any local validation missing from the server's non-deleted
                // set is deleted. Example: local numbers 1, 2 and 3 against server numbers 1 and 3
                // delete 2.
                listValidationAModifier =
                    listValidationAMettreAJour.Where(o => o.Operation != OperationEnumeration.supprimer).ToList();
                var listNumeroValidationCourant =
                    listValidationAModifier.Select(o => o.Numero).ToList();

                listValidationASupprimer = _dataSource
                .ListValidation()
                .Where(o => !listNumeroValidationCourant.Contains(o.Numero))
                .ToList();
            }
            else
            {
                // In an incremental refresh the server marks deletions itself, so the changed set
                // is simply split on the operation.
                listValidationAModifier =
                    listValidationAMettreAJour.Where(o => o.Operation != OperationEnumeration.supprimer).ToList();
                listValidationASupprimer =
                listValidationAMettreAJour.Where(o => o.Operation == OperationEnumeration.supprimer).ToList();
            }

            _dataSource.ModifierValidations(listValidationAModifier);
            _dataSource.SupprimerValidations(listValidationASupprimer);

            // The version is recorded only after all writes, so if an earlier call throws, the
            // next refresh starts again from the same version.
            _dataSource.VersionClient = _dataSource.VersionServeur;

        }

        public Commun.Model.Validation.Validation GetValidationParNumero(string numero)
        {
            return _dataSource.GetValidationParNumero(numero);
        }

        private void ConstruireIndex()
        {
            // ToList copies the data source's list, so the cached collection is a separate list
            // from the one returned.
            _indexElementsContextesACopier = new ReadOnlyCollection<ElementContexte>(_dataSource.ListElementContexteACopier()).ToList().AsReadOnly();

            _indexGroupesCodeFacturation = new ReadOnlyCollection<GroupeCodeFacturation>(_dataSource.ListGroupeCodeFacturation()).ToList().AsReadOnly();

            _indexCodesFacturationVulnerabilite = new ReadOnlyCollection<CodeFacturationVulnerabilite>(_dataSource.ListCodeFacturationVulnerabilite()).ToList().AsReadOnly();

            // Both on-demand dictionaries are reset empty on every build and refilled by lookups.
            _indexCodesFacturation = new Dictionary<int, ReadOnlyCollection<Commun.Model.Validation.Validation>>();

            _indexElementsContexte = new Dictionary<int, ReadOnlyCollection<Commun.Model.Validation.Validation>>();
            // The two validation types are merged into one list before their billing codes are
            // reworked.
            var codeFacturationConflictuels = _dataSource.ListValidationByType("dorlemexCodeFacturationConflictuel").ToList();
            codeFacturationConflictuels.AddRange(_dataSource.ListValidationByType("dorlemexHospitalisationNouveauNe").ToList());

            //Chez le client pour certaine validations "Validations de conflit" ou "Validations hospitalisation nouveau-né"
            //ont des codes de facturation exclusif et d'autres qui ne le sont pas. Il est donc nécessaire de modifié ces validations
            //afin de les rendre cohérente avec les validations de type "Validation de Base"
            //Les validations deviennent cohérientent avec la "Validation de base" applicable pour les code de facturation sélectionnées.
            //Puis on applique les codes de facturations des CodesFacturationApplicables à "Validation de base"
            //afin de les rendre exclusif à la fonction "List des Validations de base avec les codes de facturations appliquées aux validation de conflit"
            codeFacturationConflictuels.ForEach(v =>
            {
                // Swaps the validation's codes with its rule's codes. Example: the validation
                // holds A and B and is flagged exclusive, and the rule holds C. Afterwards the
                // validation holds C, the rule holds A and B with IsExclus set, and the flag is
                // false.
                var newCodesFacturation = v.CodesFacturation.ToList();
                if (v.IsCodeFacturationExclus)
                {
                    newCodesFacturation.ForEach(cf => cf.IsExclus = true);
                    v.IsCodeFacturationExclus = false;
                }
                v.CodesFacturation = v.Regle.CodesFacturation;
                v.Regle.CodesFacturation = newCodesFacturation;
            });

            // The reworked validations become the base list that ListValidationParCodeFacturation
            // searches for codes missing from its index.
            _indexCodesFacturationBase = new ReadOnlyCollection<Commun.Model.Validation.Validation>(codeFacturationConflictuels.ToList().AsReadOnly());

            _indexValidationsExclusive = new ReadOnlyCollection<Commun.Model.Validation.Validation>(_dataSource.ListValidationExclusion().ToList().AsReadOnly());

            _indexValidationsBase = new ReadOnlyCollection<Commun.Model.Validation.Validation>(_dataSource.ListValidationBase().ToList().AsReadOnly());

            // Flattens each validation into pairs of sector code and validation, then groups them
            // by code. Example: V1 with sectors S1 and S2 and V2 with S1 give S1 → V1, V2 and S2 →
            // V1.
            _indexSecteursActivite =
                _dataSource.ListValidationParSecteursActivite()
                    .SelectMany(vsa =>
                        vsa.SecteursActivite.Select(sa => new { code = sa.Code, validation = vsa })).GroupBy(v => v.code,
                            (key, group) =>
                                new
                                {
                                    code = key,
                                    Validations = new ReadOnlyCollection<Commun.Model.Validation.Validation>(group.Select(g => g.validation).ToList())
                                }).ToDictionary(d => d.code, d => d.Validations);

            // Same grouping by locality code; a validation that lists one locality twice appears
            // twice under it.
            _indexLocalites =
                _dataSource.ListValidationParLocalites()
                    .SelectMany(
                        vl =>
                            vl.Localites.Select(
                                sa =>
                                    new
                                    {
                                        code = sa.Code,
                                        validation = vl
                                    }))
                    .GroupBy(v => v.code,
                            (key, group) => new
                            {
                                code = key,
                                Validations = new ReadOnlyCollection<Commun.Model.Validation.Validation>(group.Select(g => g.validation).ToList())
                            }).ToDictionary(d => d.code, d => d.Validations);
        }
    }
}
