/*
 * Reads and writes validation rules, their billing codes, context elements, activity sectors and
 * localities, plus validation types and a stored version number, in a Firebird database. Each SQL
 * text is loaded from a named file through SqlUtils and run through ImportDataFactory. Public
 * readers build a ValidationParameter filter and hand it to SelectValidation, which folds flat
 * rows into one Validation per number. ModifierValidations upserts each validation, reads it back
 * in the same transaction, and applies only the differences to its child rows through the private
 * Ajouter, Modifier and Supprimer helpers. Batch writers commit once after their whole loop, so an
 * exception part way through skips the commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using log4net;
using Newtonsoft.Json;
using DorleMex.Moneo.Client.DataSource.Model;
using DorleMex.Moneo.Client.DataSource.Utils;
using DorleMex.Moneo.Client.DataSource.Utils.Factory;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;
using DorleMex.Moneo.Commun.Model.Validation.Regles;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Validation.Cache.Controleur.Interface;

namespace DorleMex.Moneo.Client.DataSource.Controleur
{
    using ElementContexte = DorleMex.Moneo.Commun.Model.Validation.ElementContexte;

    /// <summary>
    /// Takes its Connection from DataBase. Apart from VersionServeur it keeps no instance fields of
    /// its own, so every other member goes to the database on each call.
    /// </summary>
    public class ValidationCacheControleur : DataBase, IValidationCacheControleur
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ValidationCacheControleur));
        /// <summary>
        /// Version of the locally held validation data, stored as text in the MEDPARM row whose key
        /// is VERSION_VALIDATION. Every get and every set makes its own round trip to the database.
        /// </summary>
        public long VersionClient
        {
            get
            {
                _log.Info("DataBase: Lecture de la version");

                string sql = SqlUtils.LireFichierSql("SelectMEDPARM.sql");
                using DbConnection connection = Connection;
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@ID_MEDPARM", FbDbType.VarChar, 50) { Value = "VERSION_VALIDATION"}
                };
                // The scalar is converted through its string form, so the stored text must be a
                // plain integer such as "42". Any other text makes long.Parse throw
                // FormatException.
                return long.Parse(ImportDataFactory.executeScalar(connection, sql, parameters).ToString());
            }
            set
            {
                _log.Info("DataBase: Mise à jour de la version");
                long version = value;

                string sql = SqlUtils.LireFichierSql("UpdateMEDPARM.sql");
                using DbConnection connection = Connection;
                // The value is written back as its decimal text, the same form the getter parses:
                // 42 is stored as "42".
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@ID_MEDPARM", FbDbType.VarChar, 50) { Value = "VERSION_VALIDATION"},
                    new FbParameter("@VALEUR", FbDbType.VarChar, 50) { Value = version.ToString()}
                };
                // Runs without an explicit transaction, unlike the batch writers further down.
                ImportDataFactory.executeNonQuery(connection, sql, parameters);
            }
        }

        /// <summary>
        /// Kept only in memory: unlike VersionClient, this class never reads it from or writes it
        /// to the database, so it holds 0 until something sets it.
        /// </summary>
        public long VersionServeur { get; set; }

        public Commun.Model.Validation.Validation GetValidationParNumero(string numero)
        {
            // numero must parse as a long, for example "1203"; otherwise long.Parse throws before
            // any query runs.
            ValidationParameter validationParameter = new()
            {
                Numero = long.Parse(numero)
            };

            // SelectValidation merges its rows by number, so the result holds one entry per
            // distinct number, and SingleOrDefault returns null when nothing matches.
            // InclureExclus stays at its default here, whereas ModifierValidations sets it to true
            // for its own read-back.
            return ListValidation(validationParameter).SingleOrDefault();
        }

        /// <summary>
        /// The transaction only scopes the read. It is never committed and is disposed before the
        /// connection when the method returns.
        /// </summary>
        public IList<CodeFacturationVulnerabilite> ListCodeFacturationVulnerabilite()
        {
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();

            // Copies the list and wraps it read-only, so callers cannot add or remove items.
            return SelectCodeFacturationVulnerabilite(connection, transaction).ToList().AsReadOnly();
        }

        /// <summary>
        /// Returns Commun.Model.ElementContexte, which is a different type from the ElementContexte
        /// alias this file uses for the children of a validation.
        /// </summary>
        public IList<Commun.Model.ElementContexte> ListElementContexteACopier()
        {
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();

            return SelectElementContexteACopier(connection, transaction).ToList().AsReadOnly();
        }

        public IList<GroupeCodeFacturation> ListGroupeCodeFacturation()
        {
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();

            return SelectGroupeCodeFacturation(connection, transaction).ToList().AsReadOnly();
        }

        public IList<TypeValidation> ListTypeValidation()
        {
            // Unlike the other list readers, this one opens no transaction and returns the List as
            // built, so callers can modify it.
            _log.Info("DataBase: Lecture des types validations");

            string sql = SqlUtils.LireFichierSql("ListTypeValidation.sql");
            using DbConnection connection = Connection;
            return ImportDataFactory.
                executeReader(connection, sql, reader => ImportDataFactory.Select(reader, ModelFiller.CreateTypeValidation).ToList());
        }

        public IList<Commun.Model.Validation.Validation> ListValidation()
        {
            // Every filter property is left at its default value.
            ValidationParameter validationParameter = new();

            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationBase()
        {
            ValidationParameter validationParameter = new()
            {
                BaseSeulement = true
            };
            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationByType(string typeValidation)
        {
            // Each public ListValidation wrapper sets exactly one filter property. To combine
            // filters, a ValidationParameter has to be built directly, and only the private
            // ListValidation accepts one.
            ValidationParameter validationParameter = new()
            {
                TypeValidation = typeValidation
            };

            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationExclusion()
        {
            ValidationParameter validationParameter = new()
            {
                ExclusionSeulement = true
            };
            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationParCodesFacturation(IList<int> codesFacturation)
        {
            // No check is made on codesFacturation here: a null or empty list goes straight into
            // the parameter object.
            ValidationParameter validationParameter = new()
            {
                CodesFacturation = codesFacturation
            };

            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationParElementsContexte(IList<int> elementsContexte)
        {
            ValidationParameter validationParameter = new()
            {
                ElementsContexte = elementsContexte
            };

            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationParLocalites()
        {
            ValidationParameter validationParameter = new()
            {
                LocaliteSeulement = true
            };
            return ListValidation(validationParameter);
        }

        public IList<Commun.Model.Validation.Validation> ListValidationParSecteursActivite()
        {
            ValidationParameter validationParameter = new()
            {
                SecteurActiviteSeulement = true
            };
            return ListValidation(validationParameter);
        }

        public int ModifierTypeValidations(IList<TypeValidation> typeValidations)
        {
            // Upserts each type through the UPSERT_VALIDATIONTYPE procedure inside one transaction
            // and returns the sum of the procedure results. An empty list commits nothing and
            // returns 0.
            _log.Info("DataBase: Ajout de Types de validation");

            int returnValue = 0;
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();
            foreach (TypeValidation typeValidation in typeValidations)
            {
                // These parameter names have no @ prefix, unlike the ones bound to the SQL files
                // elsewhere in this class.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("TYPEVALIDATION", FbDbType.VarChar, 50){ Value = typeValidation.Type},
                    new FbParameter("DESCRIPTION", FbDbType.VarChar, 500){ Value = typeValidation.Description},
                    new FbParameter("DESCRIPTIONABREGE", FbDbType.VarChar, 100){ Value = typeValidation.DescriptionAbrege},
                    new FbParameter("SOURCE", FbDbType.VarChar, 50){ Value = typeValidation.Source},
                };
                // The result for each item is added to the total. With two types each reporting 1,
                // the method returns 2.
                returnValue += ImportDataFactory.executeStoredProcedure(connection, transaction, "UPSERT_VALIDATIONTYPE", parameters);
            }
            // The commit happens once, after the loop. An exception on any item skips it, so no
            // item of the batch is committed by this method.
            transaction.Commit();
            return returnValue;
        }

        public int ModifierValidations(IList<Commun.Model.Validation.Validation> validations)
        {
            // Brings each incoming validation in line with the database. It upserts the main row,
            // then adjusts the billing codes, context elements, activity sectors and localities by
            // deleting, updating and inserting only the entries that differ.
            _log.Info("DataBase: Lecture de l'agence");

            // Counts only UPSERT_VALIDATION results; the child-row changes add nothing to it.
            int returnValue = 0;

            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();
            foreach (Commun.Model.Validation.Validation validation in validations)
            {
                // A Numero that is not a valid long throws here, before the commit, and aborts the
                // whole batch.
                long numero = long.Parse(validation.Numero);

                // Regle is serialised through ToSerializeObject with Formatting.None, or bound as
                // null when the validation has no rule. Source is read by SelectValidation but is
                // not among these parameters, so it is not written.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("NUMERO", FbDbType.BigInt){ Value = numero},
                    new FbParameter("TYPEVALIDATION", FbDbType.VarChar, 50){ Value = validation.Type},
                    new FbParameter("DESCRIPTION", FbDbType.VarChar, 100){ Value = validation.Description},
                    new FbParameter("REFERENCERAMQ", FbDbType.VarChar, 200){ Value = validation.ReferenceRamq},
                    new FbParameter("DATEDEBUT", FbDbType.Date){ Value = validation.DateDebut},
                    new FbParameter("DATEFIN", FbDbType.Date){ Value = validation.DateFin},
                    new FbParameter("ISCODEFACTURATIONEXCLUS", FbDbType.SmallInt){ Value = validation.IsCodeFacturationExclus},
                    new FbParameter("ISELEMENTCONTEXTEEXCLUS", FbDbType.SmallInt){ Value = validation.IsElementContexteExclus},
                    new FbParameter("NIVEAUHISTORIQUE", FbDbType.SmallInt){ Value = validation.NiveauHistorique},
                    new FbParameter("REGLE", FbDbType.Text){ Value = validation.Regle?.ToSerializeObject(Formatting.None, null)},
                    new FbParameter("BASE", FbDbType.SmallInt){ Value = validation.Base}
                };
                // The read-back below runs after this call and in the same transaction, so it sees
                // what the procedure wrote.
                returnValue += ImportDataFactory.executeStoredProcedure(connection, transaction, "UPSERT_VALIDATION", parameters);

                // Reads the stored validation back by the same number, with InclureExclus set. The
                // result is the snapshot that every difference below is computed against.
                ValidationParameter validationParamLimiteCF = new()
                {
                    Numero = long.Parse(validation.Numero),
                    InclureExclus = true,
                };
                // validationMoneo is null when nothing comes back, and the diffs below then treat
                // every stored list as null. The snapshot is not refreshed between steps, so each
                // set is computed from the state before any child change.
                Commun.Model.Validation.Validation validationMoneo = SelectValidation(connection, transaction, validationParamLimiteCF).FirstOrDefault();

                // Entries to delete are everything stored when the incoming list is null, and
                // otherwise the stored entries with no Equals match in the incoming list. Example:
                // stored {10, 11} and incoming {11, 12} give {10}; incoming null gives {10, 11}.
                // With nothing stored the result is null, which the helper skips.
                List<CodeFacturationValidation> codesFacturationASupprimer = validation.CodesFacturation == null ? validationMoneo?.CodesFacturation : validationMoneo?.CodesFacturation?.Except(validation.CodesFacturation)?.ToList();
                SupprimerValidationCodesFacturation(connection, transaction, numero, codesFacturationASupprimer);

                // The stored list is passed first and the incoming list second. Entries that
                // Equals matches across the two lists but whose IsExclus differs come back in
                // their incoming form, so the new flag is the value that gets written.
                List<CodeFacturationValidation> codesFacturationAModifier = IdentifierModificationCodesFacturation(validationMoneo?.CodesFacturation, validation.CodesFacturation);
                ModifierValidationCodesFacturation(connection, transaction, numero, codesFacturationAModifier);

                // Entries to add are the whole incoming list when nothing is stored, and otherwise
                // the incoming entries absent from the stored list. With stored {10, 11} and
                // incoming {11, 12} this gives {12}. An entry that Equals matches is never
                // re-inserted; at most it is updated in the step above.
                List<CodeFacturationValidation> codesFacturationAAjouter = (validationMoneo?.CodesFacturation == null) ? validation.CodesFacturation : validation.CodesFacturation?.Except(validationMoneo.CodesFacturation)?.ToList();
                AjouterValidationCodesFacturation(connection, transaction, numero, codesFacturationAAjouter);


                // Context elements, activity sectors and localities follow the same
                // delete-then-add pattern as billing codes but have no update step. Only entries
                // that differ under Equals are touched.
                List<ElementContexte> elementsContexteASupprimer = validation.ElementsContexte == null ? validationMoneo?.ElementsContexte : validationMoneo?.ElementsContexte?.Except(validation.ElementsContexte)?.ToList();
                SupprimerValidationElementsContexte(connection, transaction, numero, elementsContexteASupprimer);

                List<ElementContexte> elementsContexteAAjouter = validationMoneo?.ElementsContexte == null ? validation.ElementsContexte : validation.ElementsContexte?.Except(validationMoneo.ElementsContexte)?.ToList();
                AjouterValidationElementsContexte(connection, transaction, numero, elementsContexteAAjouter);


                // Same null handling as above: a null incoming sector list removes every stored
                // sector.
                List<SecteurActivite> secteursActiviteASupprimer = validation.SecteursActivite == null ? validationMoneo?.SecteursActivite : validationMoneo?.SecteursActivite?.Except(validation.SecteursActivite)?.ToList();
                SupprimerValidationSecteursActivite(connection, transaction, numero, secteursActiviteASupprimer);

                List<SecteurActivite> secteursActiviteAAjouter = validationMoneo?.SecteursActivite == null ? validation.SecteursActivite : validation.SecteursActivite?.Except(validationMoneo.SecteursActivite)?.ToList();
                AjouterValidationSecteursActivite(connection, transaction, numero, secteursActiviteAAjouter);

                // A null incoming locality list removes every stored locality; a validation with
                // nothing stored gets all incoming localities added.
                List<Localite> localitesASupprimer = validation.Localites == null ? validationMoneo?.Localites : validationMoneo?.Localites?.Except(validation.Localites)?.ToList();
                SupprimerValidationLocalites(connection, transaction, numero, localitesASupprimer);

                List<Localite> localitesAAjouter = validationMoneo?.Localites == null ? validation.Localites : validation.Localites?.Except(validationMoneo.Localites)?.ToList();
                AjouterValidationLocalites(connection, transaction, numero, localitesAAjouter);
            }
            // Commits the main rows and all their child changes together, once the whole list has
            // been processed.
            transaction.Commit();
            return returnValue;
        }

        public int SupprimerTypeValidations(IList<TypeValidation> typeValidations)
        {
            // Deletes each type by its Type value using SupprimerValidationType.sql inside one
            // transaction. It returns 1 whenever it completes, whatever the number of types,
            // including none.
            _log.Info("DataBase: Suppresion de Types de validation");

            // The file is read once, before the loop, and reused for every type.
            string sql = SqlUtils.LireFichierSql("SupprimerValidationType.sql");
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();
            foreach (TypeValidation typeValidation in typeValidations)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("TYPEVALIDATION", FbDbType.VarChar, 50){ Value = typeValidation.Type},
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }

            transaction.Commit();
            return 1;
        }

        public int SupprimerValidations(IList<Commun.Model.Validation.Validation> validations)
        {
            _log.Info("DataBase: Lecture de l'agence");

            // Deletes validations by number using SupprimerValidation.sql. Only that statement
            // runs; this method issues no separate deletes for child rows.
            string sql = SqlUtils.LireFichierSql("SupprimerValidation.sql");
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();
            foreach (Commun.Model.Validation.Validation validation in validations)
            {
                // A non-numeric Numero throws before the commit, so no deletion in the batch is
                // committed.
                long numero = long.Parse(validation.Numero);
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("NUMERO", FbDbType.BigInt){ Value = numero}
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }

            transaction.Commit();
            // Returns 1 regardless of how many validations were passed.
            return 1;
        }

        private void AjouterValidationCodesFacturation(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<CodeFacturationValidation> listeCodesFacturationAjoutes)
        {
            // Null or empty input returns before the SQL file is read. Otherwise every insert
            // joins the caller's transaction, which commits or discards them together with the
            // main row.
            if (listeCodesFacturationAjoutes == null || !listeCodesFacturationAjoutes.Any())
            {
                return;
            }

            // Read once and reused for every added code.
            string sql = SqlUtils.LireFichierSql("AjouterValidationCodeFacturation.sql");

            foreach (CodeFacturationValidation codeFacturationValidation in listeCodesFacturationAjoutes)
            {
                // IsExclus is bound as it is, so a null flag is sent as null, whereas the update
                // helper turns a null flag into false.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@CODEFACTURATION", FbDbType.Integer){ Value = codeFacturationValidation.Code},
                    new FbParameter("@CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = codeFacturationValidation.SpecialiteMedicale?.Code},
                    new FbParameter("@NUMEROENTENTE", FbDbType.Integer){ Value = codeFacturationValidation.SpecialiteMedicale.NumeroEntente},
                    new FbParameter("@ISEXCLUS", FbDbType.SmallInt){ Value = codeFacturationValidation.IsExclus},
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }

        private void AjouterValidationElementsContexte(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<ElementContexte> listeElementsContexteAjoutes)
        {
            if (listeElementsContexteAjoutes == null || !listeElementsContexteAjoutes.Any())
            {
                return;
            }

            // Inserts through the INSERT_VALIDATIONELEM procedure rather than a SQL file, with one
            // call per element, inside the caller's transaction.
            foreach (ElementContexte elementContexte in listeElementsContexteAjoutes)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("ELEMENTCONTEXTE", FbDbType.Integer){ Value = elementContexte.Code},
                    new FbParameter("CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = elementContexte.SpecialiteMedicale?.Code},
                    new FbParameter("NUMEROENTENTE", FbDbType.Integer){ Value = elementContexte.SpecialiteMedicale.NumeroEntente}
                };
                ImportDataFactory.executeStoredProcedure(connection, transaction, "INSERT_VALIDATIONELEM", parameters);
            }
        }

        private void AjouterValidationLocalites(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<Localite> listeLocalitesAjoutes)
        {
            if (listeLocalitesAjoutes == null || !listeLocalitesAjoutes.Any())
            {
                return;
            }

            foreach (Localite localite in listeLocalitesAjoutes)
            {
                // Only the locality code is bound; localities carry no specialty or NumeroEntente,
                // unlike the other child kinds.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("LOCALITE", FbDbType.VarChar, 5){ Value = localite.Code}
                };
                ImportDataFactory.executeStoredProcedure(connection, transaction, "INSERT_VALIDATIONLOCALITE", parameters);
            }
        }

        private void AjouterValidationSecteursActivite(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<SecteurActivite> listeSecteursActiviteAjoutes)
        {
            if (listeSecteursActiviteAjoutes == null || !listeSecteursActiviteAjoutes.Any())
            {
                return;
            }

            foreach (SecteurActivite secteurActivite in listeSecteursActiviteAjoutes)
            {
                // Same shape as the context-element insert, through the INSERT_VALIDATIONSECTACT
                // procedure.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("SECTEURACTIVITE", FbDbType.VarChar, 2){ Value = secteurActivite.Code},
                    new FbParameter("CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = secteurActivite.SpecialiteMedicale?.Code},
                    new FbParameter("NUMEROENTENTE", FbDbType.Integer){ Value = secteurActivite.SpecialiteMedicale.NumeroEntente}
                };
                ImportDataFactory.executeStoredProcedure(connection, transaction, "INSERT_VALIDATIONSECTACT", parameters);
            }
        }

        /// <summary>
        /// Returns the entries present in both lists by Equals whose IsExclus values differ, each
        /// taken from the second list. Example, with A matched by Equals in both lists: first {A
        /// not excluded}, second {A excluded, B} gives {A excluded}; B is left to the insert step.
        /// If either list is null, the result is empty.
        /// </summary>
        private List<CodeFacturationValidation> IdentifierModificationCodesFacturation(List<CodeFacturationValidation> codesFacturationCache, List<CodeFacturationValidation> codesFacturationMoneo)
        {
            List<CodeFacturationValidation> result = new();
            if (codesFacturationCache == null || codesFacturationMoneo == null)
            {
                return result;
            }
            codesFacturationCache.ForEach(cache =>
            {
                // FirstOrDefault takes the first match, so any further equal entries in the second
                // list are ignored.
                CodeFacturationValidation codeFacturationValidationCache = codesFacturationMoneo.FirstOrDefault(codeFacturation => cache.Equals(codeFacturation));
                if (codeFacturationValidationCache != null && cache.IsExclus != codeFacturationValidationCache.IsExclus)
                {
                    result.Add(codeFacturationValidationCache);
                }
            });
            return result;
        }

        /// <summary>
        /// Shared by all public validation readers. The read runs in a transaction that is disposed
        /// without a commit when the method returns.
        /// </summary>
        private IList<Commun.Model.Validation.Validation> ListValidation(ValidationParameter validationParameter)
        {
            using DbConnection connection = Connection;
            using DbTransaction transaction = connection.BeginTransaction();

            return SelectValidation(connection, transaction, validationParameter).ToList().AsReadOnly();
        }

        private void ModifierValidationCodesFacturation(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<CodeFacturationValidation> listeCodesFacturationModifies)
        {
            // Updates each changed billing code with ModifierValidationCodeFacturation.sql. It
            // identifies the row by the same four keys the delete helper uses and writes the new
            // IsExclus.
            if (listeCodesFacturationModifies == null || !listeCodesFacturationModifies.Any())
            {
                return;
            }

            string sql = SqlUtils.LireFichierSql("ModifierValidationCodeFacturation.sql");

            foreach (CodeFacturationValidation codeFacturationValidation in listeCodesFacturationModifies)
            {
                // GetValueOrDefault writes false when IsExclus is null.
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@CODEFACTURATION", FbDbType.Integer){ Value = codeFacturationValidation.Code},
                    new FbParameter("@CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = codeFacturationValidation.SpecialiteMedicale?.Code},
                    new FbParameter("@NUMEROENTENTE", FbDbType.Integer){ Value = codeFacturationValidation.SpecialiteMedicale.NumeroEntente},
                    new FbParameter("@ISEXCLUS", FbDbType.SmallInt){ Value = codeFacturationValidation.IsExclus.GetValueOrDefault()},
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }

        private IList<CodeFacturationVulnerabilite> SelectCodeFacturationVulnerabilite(DbConnection connection, DbTransaction transaction)
        {
            // Reads the billing-code sets per vulnerability with no parameters. Each column is
            // read as a string and converted with ToInt.
            _log.Info("DataBase: Lecture des codes de facturation par vulnérabilité ");

            string sql = SqlUtils.LireFichierSql("ListCodeFacturationVulnerabilite.sql");

            DbParameter[] parameters = new DbParameter[] { };

            var codeFacturations = ImportDataFactory.executeReader(connection, transaction, sql, parameters, reader => ImportDataFactory.Select(reader, record => new
            {
                CodeFacturationVulnerabilite = new CodeFacturationVulnerabilite()
                {
                    CodeNonVulnerable = record.Get<string>("ID_ACTE_NON_VULNERABLE").ToInt(),
                    CodeNonVulnerable500PatientInscritOuPlus = record.Get<string>("ID_ACTE_NON_VULNERABLE_500").ToInt(),
                    CodeVulnerable = record.Get<string>("ID_ACTE_VULNERABLE").ToInt(),
                    CodeVulnerable500PatientInscritOuPlus = record.Get<string>("ID_ACTE_VULNERABLE_500").ToInt(),
                },
            })).ToList();

            // An empty result comes back as a plain List and any other result as a read-only one;
            // the public caller copies and wraps it either way.
            return codeFacturations.Count == 0
                ? new List<CodeFacturationVulnerabilite>()
                : codeFacturations.Select(r => r.CodeFacturationVulnerabilite).ToList().AsReadOnly();
        }

        private IList<Commun.Model.ElementContexte> SelectElementContexteACopier(DbConnection connection, DbTransaction transaction)
        {
            _log.Info("DataBase: Lecture des elements de contexte à copier");

            string sql = SqlUtils.LireFichierSql("ListElementContexteACopier.sql");

            DbParameter[] parameters = new DbParameter[] { };

            // Only Code and NumeroEntente are filled; SpecialiteMedicale.Code is left unset.
            List<Commun.Model.ElementContexte> elementContextes = ImportDataFactory.executeReader(connection, transaction, sql, parameters, reader => ImportDataFactory.Select(reader, record => new Commun.Model.ElementContexte()
            {
                Code = record.Get<int>("Code"),
                SpecialiteMedicale = new SpecialiteMedicale()
                {
                    NumeroEntente = record.Get<int>("NumeroEntente")
                }
            })).ToList();

            return elementContextes.Count == 0
                ? new List<Commun.Model.ElementContexte>()
                : elementContextes.ToList().AsReadOnly();
        }

        private IList<GroupeCodeFacturation> SelectGroupeCodeFacturation(DbConnection connection, DbTransaction transaction)
        {
            // Rebuilds groups from flat rows. Each row pairs a group name and description with one
            // billing code column, which may be null.
            _log.Info("DataBase: Lecture des groupes de code de facturation");

            string sql = SqlUtils.LireFichierSql("ListGroupeCodeFacturation.sql");

            DbParameter[] parameters = new DbParameter[] { };

            // Every row is split into a group part and a code part, and both keep the group name
            // so that they can be joined back together below.
            var groupesCodeFacturation = ImportDataFactory.executeReader(connection, transaction, sql, parameters, reader => ImportDataFactory.Select(reader, record =>
            new
            {
                GroupeCodeFacturation = new
                {
                    NomGroupe = record.Get<string>("Nom"),
                    Description = record.Get<string>("Description")
                },
                CodeFacturation = new
                {
                    NomGroupe = record.Get<string>("Nom"),
                    Code = record.Get<int?>("CodeFacturation"),
                    SpecialiteMedicale = record.Get<string>("CodeFacturationCodeSpecialite"),
                    NumeroEntente = record.Get<int>("CodeFacturationNumeroEntente")
                },
            })).ToList();

            // An empty result returns a new mutable list instead of a read-only one.
            if (groupesCodeFacturation.Count == 0)
            {
                return new List<GroupeCodeFacturation>();
            }

            // Anonymous types compare by all their properties, so Distinct collapses repeated
            // group rows. If one name appears with two different descriptions, both survive
            // Distinct and ToDictionary throws ArgumentException.
            Dictionary<string, GroupeCodeFacturation> dictionnaireGroupeCodeFacturation = groupesCodeFacturation
                .Select(r => r.GroupeCodeFacturation)
                .Distinct()
                .ToDictionary(r => r.NomGroupe, r => new GroupeCodeFacturation()
                {
                    Nom = r.NomGroupe,
                    Description = r.Description,
                });

            // Rows with a null code are dropped, so a group whose rows all lack a code keeps
            // whatever CodesFacturation the class starts with. Example: rows (G1, 101), (G1, 101),
            // (G2, null) give G1 the single code 101 and no assignment for G2.
            var listeCodesFacturationParNomGroupe = groupesCodeFacturation
                .Select(r => r.CodeFacturation)
                .Distinct()
                .Where(r => r.Code != null)
                .GroupBy(r => r.NomGroupe, (key, group) => new
                {
                    NomGroupe = key,
                    CodesFacturation = group.Select(g => new CodeFacturation()
                    {
                        Code = g.Code.Value,
                        SpecialiteMedicale = new SpecialiteMedicale()
                        {
                            Code = g.SpecialiteMedicale,
                            NumeroEntente = g.NumeroEntente
                        },
                    }).ToList()
                }).ToList();

            foreach (var item in listeCodesFacturationParNomGroupe)
            {
                // Each grouped name comes from the same rows as the dictionary keys, so the
                // indexer always finds it.
                dictionnaireGroupeCodeFacturation[item.NomGroupe].CodesFacturation = item.CodesFacturation;
            }

            return dictionnaireGroupeCodeFacturation.Select(gcf => gcf.Value).ToList().AsReadOnly();
        }

        private IList<Commun.Model.Validation.Validation> SelectValidation(DbConnection connection, DbTransaction transaction, ValidationParameter validationParameter)
        {
            // Turns flat rows into one Validation per number and attaches each kind of child list
            // separately.
            _log.Info("DataBase: Lecture des validations");

            string sql = SqlUtils.LireFichierSql("ListValidation.sql");
            // The same validationParameter both rewrites the SQL and, on the next line, supplies
            // its parameters, so the two stay matched.
            sql = validationParameter.AppliquerWhereSql(sql);

            DbParameter[] parameters = validationParameter.GenererDbParameter();

            // Each row repeats the validation columns next to at most one billing code, context
            // element, sector and locality. A child column may be null when a validation has no
            // child of that kind.
            var validations = ImportDataFactory.executeReader(connection, transaction, sql, parameters, reader => ImportDataFactory.Select(reader, record => new
            {
                Validation = new
                {
                    Numero = record.Get<long>("Numero"),
                    IsCodeFacturationExclus = record.Get<short>("IsCodeFacturationExclus"),
                    IsElementContexteExclus = record.Get<short>("IsElementContexteExclus"),
                    NiveauHistorique = record.Get<short>("NiveauHistorique"),
                    Type = record.Get<string>("Type"),
                    Source = record.Get<string>("Source"),
                    DateDebut = record.Get<DateTime>("DateDebut"),
                    DateFin = record.Get<DateTime?>("DateFin"),
                    Regle = record.Get<string>("Regle"),
                    Description = record.Get<string>("Description"),
                    ReferenceRamq = record.Get<string>("ReferenceRamq"),
                    Base = record.Get<short>("Base")
                },
                CodeFacturation = new
                {
                    Numero = record.Get<long>("Numero"),
                    Code = record.Get<int?>("CodeFacturation"),
                    SpecialiteMedicale = record.Get<string>("CodeFacturationSpecialite"),
                    NumeroEntente = record.Get<int>("CodeFacturationNumeroEntente"),
                    IsExclus = record.Get<short>("IsExclus"),
                },
                ElementContexte = new
                {
                    Numero = record.Get<long>("Numero"),
                    Code = record.Get<int?>("ElementContexte"),
                    SpecialiteMedicale = record.Get<string>("ElementContexteSpecialite"),
                    NumeroEntente = record.Get<int>("ElementContexteNumeroEntente"),
                },
                SecteurActivite = new
                {
                    Numero = record.Get<long>("Numero"),
                    Code = record.Get<string>("SecteurActivite"),
                    SpecialiteMedicale = record.Get<string>("SecteurActiviteSpecialite"),
                    NumeroEntente = record.Get<int>("SecteurActiviteNumeroEntente"),
                },
                Localite = new
                {
                    Numero = record.Get<long>("Numero"),
                    Code = record.Get<string>("Localite")
                },
            })).ToList();

            // An empty result returns a new mutable list instead of a read-only one.
            if (validations.Count == 0)
            {
                return new List<Commun.Model.Validation.Validation>();
            }

            // Distinct keeps one validation part for each distinct set of values, so a Numero with
            // any column that differs between rows makes ToDictionary throw ArgumentException.
            // Flags stored as short become true only for the value 1. NiveauHistorique passes
            // through its decimal text into Enum.Parse, which also accepts a number that has no
            // named member.
            Dictionary<long, Commun.Model.Validation.Validation> dictionnaireListeValidation = validations
                .Select(r => r.Validation)
                .Distinct()
                .ToDictionary(r => r.Numero, r => new Commun.Model.Validation.Validation()
                {
                    Numero = r.Numero.ToString(),
                    Type = r.Type,
                    Source = r.Source,
                    DateDebut = r.DateDebut,
                    DateFin = r.DateFin,
                    Regle = r.Regle is null ? null : RegleFactory.Creer(r.Regle),
                    Description = r.Description,
                    ReferenceRamq = r.ReferenceRamq,
                    IsCodeFacturationExclus = r.IsCodeFacturationExclus == 1,
                    IsElementContexteExclus = r.IsElementContexteExclus == 1,
                    NiveauHistorique = (NiveauHistoriqueEnumeration)Enum.Parse(typeof(NiveauHistoriqueEnumeration), r.NiveauHistorique.ToString()),
                    Base = r.Base == 1
                });

            // Example: rows for number 5 carrying codes 10, 10 and null become one 10 after
            // Distinct, and the null is dropped, giving [10]. The same code under two specialties
            // stays twice, because Distinct compares every property.
            var listeCodesFacturationValidationParNumero = validations
                .Select(r => r.CodeFacturation)
                .Distinct()
                .Where(r => r.Code != null)
                .GroupBy(r => r.Numero, (key, group) => new
                {
                    Numero = key,
                    CodesFacturation = group.Select(g => new CodeFacturationValidation()
                    {
                        Code = g.Code.Value,
                        SpecialiteMedicale = new SpecialiteMedicale()
                        {
                            Code = g.SpecialiteMedicale,
                            NumeroEntente = g.NumeroEntente
                        },
                        IsExclus = g.IsExclus == 1,
                    }).ToList()
                }).ToList();

            // Same folding for context elements: a row without an element contributes nothing, and
            // identical elements repeated across rows collapse into one.
            var listeElementsContexteParNumero = validations
                .Select(r => r.ElementContexte)
                .Distinct()
                .Where(r => r.Code != null)
                .GroupBy(r => r.Numero, (key, group) => new
                {
                    Numero = key,
                    ElementsContexte = group.Select(g => new ElementContexte()
                    {
                        Code = g.Code.Value,
                        SpecialiteMedicale = new SpecialiteMedicale()
                        {
                            Code = g.SpecialiteMedicale,
                            NumeroEntente = g.NumeroEntente
                        },
                    }).ToList()
                }).ToList();

            // Same folding for activity sectors, whose code is a string, so the null test filters
            // missing sectors.
            var listeSecteursActiviteParNumero = validations
                .Select(r => r.SecteurActivite)
                .Distinct()
                .Where(r => r.Code != null)
                .GroupBy(r => r.Numero, (key, group) => new
                {
                    Numero = key,
                    SecteursActivite = group.Select(g => new SecteurActivite()
                    {
                        Code = g.Code,
                        SpecialiteMedicale = new SpecialiteMedicale()
                        {
                            Code = g.SpecialiteMedicale,
                            NumeroEntente = g.NumeroEntente
                        },
                    }).ToList()
                }).ToList();

            // Localities have only a code, so Distinct removes repeats of the same code for a
            // number.
            var listeLocalitesParNumero = validations
                .Select(r => r.Localite)
                .Distinct()
                .Where(r => r.Code != null)
                .GroupBy(r => r.Numero, (key, group) => new
                {
                    Numero = key,
                    Localites = group.Select(g => new Localite()
                    {
                        Code = g.Code
                    }).ToList()
                }).ToList();

            // Each grouped Numero comes from the same rows as the dictionary, so the lookup cannot
            // miss. A validation with no child of a kind is not assigned that list and keeps the
            // class's initial value, which ModifierValidations treats as possibly null.
            foreach (var item in listeCodesFacturationValidationParNumero)
            {
                dictionnaireListeValidation[item.Numero].CodesFacturation = item.CodesFacturation;
            }
            foreach (var item in listeElementsContexteParNumero)
            {
                dictionnaireListeValidation[item.Numero].ElementsContexte = item.ElementsContexte;
            }
            foreach (var item in listeSecteursActiviteParNumero)
            {
                dictionnaireListeValidation[item.Numero].SecteursActivite = item.SecteursActivite;
            }
            foreach (var item in listeLocalitesParNumero)
            {
                dictionnaireListeValidation[item.Numero].Localites = item.Localites;
            }

            // Returns the assembled validations wrapped read-only.
            return dictionnaireListeValidation.Select(o => o.Value).ToList().AsReadOnly();
        }

        private void SupprimerValidationCodesFacturation(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<CodeFacturationValidation> listeCodesFacturationSupprimes)
        {
            // Deletes each removed billing code, identified by validation number, code, specialty
            // code and NumeroEntente, inside the caller's transaction. Null or empty input returns
            // at once.
            if (listeCodesFacturationSupprimes == null || !listeCodesFacturationSupprimes.Any())
            {
                return;
            }

            string sql = SqlUtils.LireFichierSql("SupprimerValidationCodeFacturation.sql");

            foreach (CodeFacturationValidation codeFacturationValidation in listeCodesFacturationSupprimes)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@CODEFACTURATION", FbDbType.Integer){ Value = codeFacturationValidation.Code},
                    new FbParameter("@CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = codeFacturationValidation.SpecialiteMedicale?.Code},
                    new FbParameter("@NUMEROENTENTE", FbDbType.Integer){ Value = codeFacturationValidation.SpecialiteMedicale.NumeroEntente},
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }

        private void SupprimerValidationElementsContexte(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<ElementContexte> listeElementsContexteSupprimes)
        {
            // Deletes each removed context element with SupprimerValidationElementContexte.sql,
            // using the same four-part key shape as the billing-code delete.
            if (listeElementsContexteSupprimes == null || !listeElementsContexteSupprimes.Any())
            {
                return;
            }

            string sql = SqlUtils.LireFichierSql("SupprimerValidationElementContexte.sql");

            foreach (ElementContexte elementContexte in listeElementsContexteSupprimes)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@ELEMENTCONTEXTE", FbDbType.Integer){ Value = elementContexte.Code},
                    new FbParameter("@CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = elementContexte.SpecialiteMedicale?.Code},
                    new FbParameter("@NUMEROENTENTE", FbDbType.Integer){ Value = elementContexte.SpecialiteMedicale.NumeroEntente}
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }

        private void SupprimerValidationLocalites(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<Localite> listeLocalitesSupprimes)
        {
            // Deletes each removed locality by validation number and locality code only.
            if (listeLocalitesSupprimes == null || !listeLocalitesSupprimes.Any())
            {
                return;
            }

            string sql = SqlUtils.LireFichierSql("SupprimerValidationLocalite.sql");

            foreach (Localite localite in listeLocalitesSupprimes)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@LOCALITE", FbDbType.VarChar, 5){ Value = localite.Code},
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }

        private void SupprimerValidationSecteursActivite(DbConnection connection, DbTransaction transaction, long numeroValidation, IReadOnlyCollection<SecteurActivite> listeSecteursActiviteSupprimes)
        {
            // Deletes each removed activity sector by number, sector code, specialty code and
            // NumeroEntente, reading the SQL file once for the whole list.
            if (listeSecteursActiviteSupprimes == null || !listeSecteursActiviteSupprimes.Any())
            {
                return;
            }

            string sql = SqlUtils.LireFichierSql("SupprimerValidationSecteurActivite.sql");

            foreach (SecteurActivite secteurActivite in listeSecteursActiviteSupprimes)
            {
                DbParameter[] parameters = new DbParameter[]
                {
                    new FbParameter("@NUMERO", FbDbType.BigInt){ Value = numeroValidation},
                    new FbParameter("@SECTEURACTIVITE", FbDbType.VarChar, 2){ Value = secteurActivite.Code},
                    new FbParameter("@CODESPECIALITEMEDICALE", FbDbType.VarChar, 3){ Value = secteurActivite.SpecialiteMedicale?.Code},
                    new FbParameter("@NUMEROENTENTE", FbDbType.Integer){ Value = secteurActivite.SpecialiteMedicale.NumeroEntente}
                };
                ImportDataFactory.executeNonQuery(connection, transaction, sql, parameters);
            }
        }
    }
}
