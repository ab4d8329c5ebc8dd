/*
 * Runs maintenance and rewrite operations on a Firebird database through static methods that each
 * take an open DbConnection. These operations install stored procedures, indexes and a cascading
 * foreign key, switch triggers on or off, delete unreferenced rows and clear columns. They also
 * read distinct values so that callers can replace old identifiers and names with new ones. Reads
 * hand SQL text to ImportDataFactory.executeReader with a delegate that turns each row into a
 * model object, mostly through ModelFiller. Writes either concatenate literals built by the
 * ValueOrNull family or pass FbParameter arrays to procedures that SetupDataBase must have
 * installed first. Many updates use a CASE rule that writes a new value only into columns that
 * already hold one.
 */
using DorleMex.Moneo.Client.DataSource.Model;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Data.Common;
using System;
using LOG = log4net.ILog;
using LOGM = log4net.LogManager;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.IO;

namespace DorleMex.Moneo.Client.DataSource.Controleur
{
    using Professionnel = DorleMex.Moneo.Client.DataSource.Model.Professionnel;
    using Patient = DorleMex.Moneo.Client.DataSource.Model.Patient;
    using Facture = DorleMex.Moneo.Client.DataSource.Model.Facture;
    /// <summary>
    /// Every member shown is static and keeps no per-call state, so each result depends only on the
    /// connection passed in and on what earlier calls did to that database.
    /// </summary>
    public class MigrationControleur : DataBase
    {
        /// <summary>
        /// {0} is the column and {1} the new value or parameter. Formatting with NOM and :NOM
        /// yields NOM = CASE WHEN NOM is not null THEN :NOM ELSE NOM END. A null column therefore
        /// stays null, and a non-null one is replaced, even by a null value.
        /// </summary>
        private static readonly string _caseFormat = "{0} = CASE WHEN {0} is not null THEN {1} ELSE {0} END";
        /// <summary>
        /// {0} may be a comma-separated column list. The result is also used as the NOT IN subquery
        /// of the shrink methods.
        /// </summary>
        private static readonly string _selectDistinctFormat = "SELECT DISTINCT {0} FROM {1}";

        private static readonly LOG _log = LOGM.GetLogger(typeof(MigrationControleur));

        /// <summary>
        /// Builds a connection string from Database.ini text of the form key=host[/port]:path. For
        /// example, X=srv/3051:D:\db.fdb gives host srv, port 3051 and path D:\db.fdb, while
        /// X=srv:D:\db.fdb gives port 3050.
        /// </summary>
        private static string GetDatabaseConnexionString()
        {
            string conmsxTemplate = "User=SYSDBA;Password=<password>;Database=C:\\_projects\\DorleMex.win\\Data\\MEDICAL.fdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            string connTemplate = "User=SYSDBA;Password=<password>;Database={0};DataSource={1};Port={2};Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

            try
            {
                // Looks first in the parent of the current directory, then in the current
                // directory. If neither file exists, the StreamReader throws and the catch below
                // answers.
                var file = new FileInfo(@"..\Database.ini");

                if (!file.Exists)
                {
                    file = new FileInfo("Database.ini");
                }

                // Reads the whole file as one string, so any text after the first line also ends
                // up in the path.
                using (StreamReader sr = new StreamReader(file.FullName))
                {
                    string conn1 = sr.ReadToEnd();

                    var port = string.Empty;
                    var host = string.Empty;
                    var databasePath = string.Empty;

                    // Only the text before the first colon is used for host and port. The path is
                    // taken separately below, so a drive-letter colon inside it is kept.
                    var splitConn = conn1.Split(':');
                    var slashindex = splitConn[0].IndexOf('/');

                    // Without a slash there is no explicit port: the host is everything after the
                    // first '=' and the port defaults to 3050.
                    if (slashindex  == -1)
                    {
                        host = splitConn[0].Substring(splitConn[0].IndexOf('=') + 1);
                        port = "3050";
                    }
                    else
                    {
                        // The host is the text between '=' and '/', and the port is everything
                        // after '/'.
                        host = splitConn[0].Substring(splitConn[0].IndexOf('=') + 1, splitConn[0].IndexOf('/') - splitConn[0].IndexOf('=') - 1);
                        port = splitConn[0].Substring(splitConn[0].IndexOf('/') + 1);
                    }

                    // Taking everything after the first colon keeps a path such as D:\db.fdb
                    // whole. Removing CRLF pairs keeps a trailing line break out of the path.
                    databasePath = conn1.Substring(conn1.IndexOf(':') + 1);
                    databasePath = databasePath.Replace("\r\n", "");

                    return string.Format(connTemplate, databasePath, host, port);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing file, is logged and answered with the fixed
                // connection string instead of propagating.
                _log.Error("Erreur", ex);
                return conmsxTemplate;
            }
        }

        /// <summary>
        /// Prepares a value for an FbParameter. It cuts the value to maxLength characters when a
        /// limit is given, so (ABCDEF, 4) gives ABCD. Null or empty input returns C# null rather
        /// than an empty string.
        /// </summary>
        private static object ValueOrDBNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value) && maxLength != null && value.Length > maxLength)
            {
                value = value.Substring(0, maxLength.Value);
            }
            return string.IsNullOrEmpty(value) ? null : value;
        }
        /// <summary>
        /// Renders a string as a SQL literal for concatenated statements. It truncates first, then
        /// wraps the value in single quotes and doubles any inner quote, so (O'Neil, 3) becomes
        /// 'O''N'. Null or empty input gives the bare keyword null, and a comparison such as x =
        /// null matches no row.
        /// </summary>
        private static string ValueOrNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value) && maxLength != null && value.Length > maxLength)
            {
                value = value.Substring(0, maxLength.Value);
            }
            return string.IsNullOrEmpty(value) ? "null" : "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Produces an UPDATE with no WHERE clause, so every row of the table gets each listed
        /// column set to null. For example, columns A and B on table T give Update T set A = null ,
        /// B = null.
        /// </summary>
        private static string CleanUpdate(string[] columns, string table)
        {
            var clean = "Update {0} set {1}";
            var cell = "{0} = null";
            var update = columns.Select(o => string.Format(cell, o)).ToArray();

            return string.Format(clean, table, string.Join(" , ", update));
        }
        /// <summary>
        /// Quotes the value's ToString output, or emits the keyword null when the nullable has no
        /// value.
        /// </summary>
        private static string ValueOrNull<T>(T? value) where T : struct
        {
            return value == null ? "null" : "'" + value.ToString() + "'";
        }
        /// <summary>
        /// Writes the date as a quoted yyyy-MM-dd literal, dropping any time part, or emits null
        /// when there is no value.
        /// </summary>
        private static string DateOrNull(DateTime? value)
        {
            return value == null ? "null" : "'" + value.Value.ToString("yyyy-MM-dd") + "'";
        }
        /// <summary>
        /// Keeps only the first character, in quotes. Null or empty input gives the keyword null.
        /// </summary>
        private static string CharOrNull(string value)
        {
            return string.IsNullOrEmpty(value) ? "null" : "'" + value[0] + "'";
        }

        /// <summary>
        /// Runs one statement in its own transaction and swallows any exception: the error is
        /// logged at Info level, the transaction is rolled back and -1 is returned. This lets setup
        /// issue DROP statements for objects that may not exist yet without stopping the sequence.
        /// </summary>
        private static int TryExecuteNonQuery(DbConnection connection, string statement)
        {
            int ret = -1;

            // The transaction is disposed on leaving the using block, after either the commit or
            // the rollback.
            using (var trans = connection.BeginTransaction())
            {
                try
                {
                    ret = ImportDataFactory.executeNonQuery(connection, trans, statement);

                    trans.Commit();
                }
                catch (Exception ex)
                {
                    _log.Info(ex);
                    trans.Rollback();
                }
            }

            return ret;
        }

        /// <summary>
        /// Recreates the procedure that UpdatePatient calls by name. The drop comes first so the
        /// create does not meet an existing procedure. Both steps go through TryExecuteNonQuery, so
        /// a failed create is only logged.
        /// </summary>
        private static void SetupUpdatePatient(DbConnection connection)
        {
            TryExecuteNonQuery(connection, "DROP PROCEDURE HASH_MEDIRAM_UPDATE_PATIENT;");
            // Each patient column is overwritten only where it already holds a value, and the
            // parameter is written even when it is null. The same NAM, NOM and PRENOM then go to
            // every facture row of that patient under the same rule.
            TryExecuteNonQuery(connection, @"CREATE PROCEDURE HASH_MEDIRAM_UPDATE_PATIENT (
                        ID_PATIENT INTEGER,
                        NOM VARCHAR(35),
                        PRENOM VARCHAR(35),
                        NAM VARCHAR(12),
                        SEXE CHAR(1),
                        NAISSANCE DATE,
                        ADRESSE VARCHAR(30),
                        VILLE VARCHAR(30),
                        PROVINCE VARCHAR(30),
                        POSTAL VARCHAR(6),
                        EMAIL VARCHAR(60),
                        NAS VARCHAR(9))
                    AS
                    begin
                    update patient
                                                set NOM = CASE
                                                        WHEN NOM is not null THEN :NOM ELSE Nom END,
                                                    PRENOM = CASE
                                                        WHEN PRENOM is not null THEN :PRENOM ELSE PRENOM END,
                                                    NAM = CASE
                                                        WHEN NAM is not null THEN :NAM ELSE NAM END,
                                                    SEXE = CASE
                                                        WHEN SEXE is not null THEN :SEXE ELSE SEXE END,
                                                    NAISSANCE = CASE
                                                        WHEN NAISSANCE is not null THEN :NAISSANCE ELSE NAISSANCE END,
                                                    ADRESSE = CASE
                                                        WHEN ADRESSE is not null THEN :ADRESSE ELSE ADRESSE END,
                                                    VILLE = CASE
                                                        WHEN VILLE is not null THEN :VILLE ELSE VILLE END,
                                                    PROVINCE = CASE
                                                        WHEN PROVINCE is not null THEN :PROVINCE ELSE PROVINCE END,
                                                    POSTAL = CASE
                                                        WHEN POSTAL is not null THEN :POSTAL ELSE POSTAL END,
                                                    EMAIL = CASE
                                                        WHEN EMAIL is not null THEN :EMAIL ELSE EMAIL END,
                                                    NAS = CASE
                                                        WHEN NAS is not null THEN :NAS ELSE NAS END
                                                where ID_PATIENT = :ID_PATIENT;

                    update facture
                                                set NAM = CASE
                                                        WHEN NAM is not null THEN :NAM ELSE NAM END,
                                                    NOM = CASE
                                                        WHEN NOM is not null THEN :NOM ELSE NOM END,
                                                    PRENOM = CASE
                                                        WHEN PRENOM is not null THEN :PRENOM ELSE PRENOM END
                                                where ID_PATIENT = :ID_PATIENT;                    
                    end");
        }
        /// <summary>
        /// Recreates the procedure that UpdateParentFactureSyraAvecNam calls. Only the drop is
        /// guarded: the create calls ImportDataFactory.executeNonQuery directly, so an exception
        /// from it is not caught in this class and stops the rest of SetupDataBase.
        /// </summary>
        private static void SetupUPDATE_PARENT_FACSYRA_AVEC_NAM(DbConnection connection)
        {
            TryExecuteNonQuery(connection, "DROP PROCEDURE UPDATE_PARENT_FACSYRA_AVEC_NAM;");

            // NAMPARENT is set unconditionally to the new NAM on every row that holds the old one.
            // Name and birth date follow the CASE rule of _caseFormat.
            ImportDataFactory.executeNonQuery(connection, @"CREATE PROCEDURE UPDATE_PARENT_FACSYRA_AVEC_NAM (
                        OLDNAMPARENT VARCHAR(12),
                        NAMPARENT VARCHAR(12),
                        NOMPARENT VARCHAR(50),
                        PRENOMPARENT VARCHAR(50),
                        NAISSANCEPARENT DATE)
                    AS
                    begin
                    update facsyra
                            set NAMPARENT = :NAMPARENT, 
                                " + string.Format(_caseFormat, "NOMPARENT", ":NOMPARENT") + @",
                                " + string.Format(_caseFormat, "PRENOMPARENT", ":PRENOMPARENT") + @",
                                " + string.Format(_caseFormat, "NAISSANCEPARENT", ":NAISSANCEPARENT") + @"
                            where NAMPARENT = :OLDNAMPARENT;
                    end");
        }
        /// <summary>
        /// Recreates the procedure that UpdateReferentServiceSyra calls. As with the parent
        /// procedure, only the drop goes through TryExecuteNonQuery.
        /// </summary>
        private static void SetupUPDATE_LICENCEREFERENCE_FACSYRA(DbConnection connection)
        {
            TryExecuteNonQuery(connection, "DROP PROCEDURE UPDATE_LICENCEREFERENCE_FACSYRA;");

            // A null OLDLICENCE selects SERVSYRA rows with no licence but some name. There
            // LICENCEREFERENCEPROFESSIONNEL is null, so its CASE keeps it null and only the
            // non-null name columns change. Otherwise, rows are matched on the old licence.
            ImportDataFactory.executeNonQuery(connection, @"CREATE PROCEDURE UPDATE_LICENCEREFERENCE_FACSYRA (
                        OLDLICENCE VARCHAR(50),
                        LICENCEREFERENCEPROFESSIONNEL VARCHAR(50),
                        NOMREFERENCEPROFESSIONNEL VARCHAR(50),
                        PRENOMREFERENCEPROFESSIONNEL VARCHAR(50))
                    AS
                    begin
                    if (:OLDLICENCE is null) then
                        update SERVSYRA
                            set " + string.Format(_caseFormat, "LICENCEREFERENCEPROFESSIONNEL", ":LICENCEREFERENCEPROFESSIONNEL") + @",
                                " + string.Format(_caseFormat, "NOMREFERENCEPROFESSIONNEL", ":NOMREFERENCEPROFESSIONNEL") + @",
                                " + string.Format(_caseFormat, "PRENOMREFERENCEPROFESSIONNEL", ":PRENOMREFERENCEPROFESSIONNEL") + @"
                            where LICENCEREFERENCEPROFESSIONNEL is null and (NOMREFERENCEPROFESSIONNEL is not null or PRENOMREFERENCEPROFESSIONNEL is not null);
                    else
                        update SERVSYRA
                            set " + string.Format(_caseFormat, "LICENCEREFERENCEPROFESSIONNEL", ":LICENCEREFERENCEPROFESSIONNEL") + @",
                                " + string.Format(_caseFormat, "NOMREFERENCEPROFESSIONNEL", ":NOMREFERENCEPROFESSIONNEL") + @",
                                " + string.Format(_caseFormat, "PRENOMREFERENCEPROFESSIONNEL", ":PRENOMREFERENCEPROFESSIONNEL") + @"
                            where LICENCEREFERENCEPROFESSIONNEL = :OLDLICENCE;
                    end");
        }

        /// <summary>
        /// Installs the three stored procedures, rebuilds three indexes and redefines the
        /// RAMTRAITANT foreign key. It must run before UpdatePatient,
        /// UpdateParentFactureSyraAvecNam and UpdateReferentServiceSyra, which call those
        /// procedures by name.
        /// </summary>
        public static void SetupDataBase(DbConnection connection)
        {
            _log.Info("DataBase: Setup");

            SetupUpdatePatient(connection);
            SetupUPDATE_PARENT_FACSYRA_AVEC_NAM(connection);
            SetupUPDATE_LICENCEREFERENCE_FACSYRA(connection);

            // Each index is dropped and then created, so rerunning setup leaves a single copy. The
            // indexed columns are the ones the facsyra and servsyra updates filter on: NAMPARENT,
            // POSTAL and LICENCEREFERENCEPROFESSIONNEL.
            TryExecuteNonQuery(connection, "DROP INDEX X_FACSYRA_NAMPARENT;");
            TryExecuteNonQuery(connection, "CREATE INDEX X_FACSYRA_NAMPARENT ON FACSYRA (NAMPARENT);");
            TryExecuteNonQuery(connection, "DROP INDEX X_FACSYRA_POSTAL;");
            TryExecuteNonQuery(connection, "CREATE INDEX X_FACSYRA_POSTAL ON FACSYRA (POSTAL);");
            TryExecuteNonQuery(connection, "DROP INDEX X_SERVSYRA_LICENCEREFERENT;");
            TryExecuteNonQuery(connection, "CREATE INDEX X_SERVSYRA_LICENCEREFERENT ON SERVSYRA (LICENCEREFERENCEPROFESSIONNEL);");

            // The key is recreated with ON UPDATE CASCADE, so when UpdateProfessionnel changes
            // TRAITANT.ID_TRAITANT, the matching RAMTRAITANT.ID_TRAITANT values follow. ON DELETE
            // CASCADE also removes the RAMTRAITANT rows of a deleted TRAITANT.
            TryExecuteNonQuery(connection, "ALTER TABLE RAMTRAITANT DROP CONSTRAINT FK_RAMTRAITANT_TRAITANT;");
            TryExecuteNonQuery(connection, @"alter table RAMTRAITANT 
                                            add constraint FK_RAMTRAITANT_TRAITANT
                                            foreign key (ID_TRAITANT)
                                            references TRAITANT(ID_TRAITANT)
                                            on delete CASCADE
                                            on update CASCADE
                                            using index FK_RAMTRAITANT_TRAITANT;");
        }

        /// <summary>
        /// Switches the five listed triggers with ALTER TRIGGER name ACTIVE or INACTIVE. Each
        /// statement is separate, so a trigger that cannot be altered is logged and the others are
        /// still processed.
        /// </summary>
        public static void StatusTrigger(DbConnection connection, bool active)
        {
            var status = active ? "ACTIVE" : "INACTIVE";

            var table = new[]
            {
                "TRIG_PATIENT_BEFUPDATE",
                "FACTURE_AU",
                "FACTURE_BI_BU",
                "TRIG_FACTURE_NEW",
                "FACSYRA_BIU0"
            };

            _log.Info("DataBase: " + status + " Trigger");

            foreach (var item in table)
            {
                TryExecuteNonQuery(connection, "ALTER TRIGGER " + item + " " + status + ";");
            }
        }

        /// <summary>
        /// Deletes every row of the three listed tables, each in its own transaction. A failure on
        /// one table is logged and does not stop the others.
        /// </summary>
        public static void ShrinkDataBase(DbConnection connection)
        {
            _log.Info("DataBase: Shrink DataBase");

            var table = new[]
            {
                "PATSUPPLEMENT",
                "FACPRIVEE",
                "TRAITANTDET"
            };

            foreach (var item in table)
            {
                TryExecuteNonQuery(connection, "DELETE FROM " + item + ";");
            }
        }

        /// <summary>
        /// Returns VALEUR from the PARM row whose ID_PARM is AgenceNo. Only the first returned row
        /// is read.
        /// </summary>
        public static string GetNoAgence(DbConnection connection)
        {
            _log.Info("DataBase: Lecture de l'agence");

            var sql = @"select P.VALEUR
                                from PARM P 
                               where P.ID_PARM = 'AgenceNo'";

            // The delegate calls Read once without checking its result before reading VALEUR.
            return ImportDataFactory.executeReader(connection, sql, delegate (DbDataReader reader)
            {
                reader.Read();
                var no_agence = ImportDataFactory.Get<string>(reader, "VALEUR");
                return no_agence;
            });          
        }

        public static IList<SpecialiteMedicale> LoadSpecialites(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des spécialités médicales");

            // SelectSpecialite is concatenated directly with the ORDER BY clause. It must
            // therefore end with whitespace and expose the alias S.
            var sql = RequeteSql.SelectSpecialite + @"order by S.DESCRIPTION";

            return ImportDataFactory.executeReader<List<SpecialiteMedicale>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listSpecialites = new List<SpecialiteMedicale>();
                    // A blank entry with empty code and description goes first, ahead of the
                    // sorted rows, so the list holds at least one item even when the table is
                    // empty.
                    listSpecialites.Add(new SpecialiteMedicale { Code = string.Empty, Description = string.Empty});

                    while (reader.Read())
                    {
                        listSpecialites.Add(ModelFiller.CreateSpecialite(reader));
                    }

                    return listSpecialites;
                });
        }

        public static List<Profil> LoadProfils(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des professionnels");

            // The profiles come back in the order the query gives. LoadProfessionnels later
            // matches them to professionals by Licence.
            var sql = RequeteSql.SelectProfil;

            return ImportDataFactory.executeReader<List<Profil>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listProfils = new List<Profil>();

                    while (reader.Read())
                    {
                        listProfils.Add(ModelFiller.CreateProfil(reader));
                    }

                    return listProfils;
                });
        }

        /// <summary>
        /// Rewrites the name on every RAMTRAITANT row of the professional's licence, cutting Nom to
        /// 20 and Prenom to 15 characters. A null or empty Licence yields ID_TRAITANT = null, which
        /// matches no row.
        /// </summary>
        public static int UpdateProfils(DbConnection connection, Professionnel professionnel)
        {
            _log.Info("DataBase: update profils");

            var sql = @"UPDATE Ramtraitant
                            set nom = " + ValueOrNull(professionnel.Nom, 20) + @",
                                prenom = " + ValueOrNull(professionnel.Prenom, 15) + @"
                            where ID_TRAITANT = " + ValueOrNull(professionnel.Licence) + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Renames a group across RAMTRAITANT. Only the new value is truncated, to 5 characters;
        /// the old value is compared in full.
        /// </summary>
        public static int UpdateGroupeProfils(DbConnection connection, string nouveau, string vieux)
        {
            _log.Info("DataBase: update Groupe Profils");

            var sql = @"UPDATE Ramtraitant
                            set groupe = " + ValueOrNull(nouveau, 5) + @"
                            where groupe = " + ValueOrNull(vieux) + @";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Returns every professional as the base query gives them, without invoice counts or
        /// profiles. The overload taking a date adds both.
        /// </summary>
        public static List<Professionnel> LoadProfessionnels(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des professionnels");

            var sql = RequeteSql.SelectProfessionel;

            return ImportDataFactory.executeReader<List<Professionnel>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listProfessionnels = new List<Professionnel>();

                    while (reader.Read())
                    {
                        listProfessionnels.Add(ModelFiller.CreateProfessionnel(reader));
                    }

                    return listProfessionnels;
                });
        }

        /// <summary>
        /// Combines three queries: professionals ordered by licence, all profiles, and per-licence
        /// counts since dtStart from GetNbFactureByProfessionnel. Matching uses exact string
        /// equality on Licence.
        /// </summary>
        public static List<Professionnel> LoadProfessionnels(DbConnection connection, DateTime dtStart)
        {
            _log.Info("DataBase: Lecture des professionnels");

            var sql = RequeteSql.SelectProfessionel + @"order by T.ID_TRAITANT";

            List<Professionnel> listProfessionnels = ImportDataFactory.executeReader<List<Professionnel>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listpro = new List<Professionnel>();

                    while (reader.Read())
                    {
                        listpro.Add(ModelFiller.CreateProfessionnel(reader));
                    }

                    return listpro;
                });

            // These two extra reads run after the professionals are loaded and use the same
            // connection.
            List<Profil> profils = LoadProfils(connection);
            List<Tuple<string, int>> listNbFactures = GetNbFactureByProfessionnel(connection, dtStart);

            // Tuple is a reference type, so FirstOrDefault gives null for a licence with no count,
            // and that professional gets 0. For example, counts [(A,5)] give professional A 5 and
            // professional B 0.
            listProfessionnels.ForEach(p => p.NbFactures = listNbFactures.FirstOrDefault(n => n.Item1 == p.Licence) == null ? 0 : listNbFactures.FirstOrDefault(n => n.Item1 == p.Licence).Item2 );
            listProfessionnels.ForEach(p => p.Profils = profils.Where(profil => profil.Licence == p.Licence).ToList());

            // Professionals with no matching profile are removed from the result.
            listProfessionnels = listProfessionnels.Where(p => p.Profils.Any()).ToList();

            // Within each professional, the profile with the largest NbFacture is flagged
            // principal. OrderByDescending is stable, so on a tie the first profile in load order
            // wins. Only that one profile is set; the others keep the IsPrincipal they already
            // had.
            listProfessionnels.ForEach(p =>
                                         {
                                             var prof = p.Profils.OrderByDescending(profil => profil.NbFacture)
                                                 .FirstOrDefault();
                                             if (prof != null)
                                             {
                                                 prof.IsPrincipal = true;
                                             }
                                         });

            return listProfessionnels;
        }

        /// <summary>
        /// Rewrites a TRAITANT row, key included, matching on oldLicence. The new Licence is not
        /// truncated, while text fields are cut to 20, 15, 30 or 6 characters. With the cascading
        /// key from SetupDataBase, RAMTRAITANT references follow the new ID_TRAITANT.
        /// </summary>
        public static int UpdateProfessionnel(DbConnection connection, Professionnel professionnel, string oldLicence)
        {
            _log.Info("DataBase: update d'un professionel");

            var sql = @"update traitant
                            set id_traitant = " + ValueOrNull(professionnel.Licence) + @", 
                                nom = " + ValueOrNull(professionnel.Nom, 20) + @",
                                prenom = " + ValueOrNull(professionnel.Prenom, 15) + @",
                                adresse = " + ValueOrNull(professionnel.Adresse, 30) + @",
                                ville = " + ValueOrNull(professionnel.Ville, 30) + @",
                                province = " + ValueOrNull(professionnel.Province, 30) + @",
                                postal = " + ValueOrNull(professionnel.CodePostal, 6) + @"
                            where ID_TRAITANT = " + ValueOrNull(oldLicence) + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Deletes professionals that no RAMTRAITANT row refers to. Under SQL NOT IN rules, a
        /// single null ID_TRAITANT in ramtraitant makes the test unknown for every row, and then
        /// nothing is deleted.
        /// </summary>
        public static int ShrinkProfessionnel(DbConnection connection)
        {
            _log.Info("DataBase: Shrink Professionnel");

            var sql = "DELETE FROM traitant T1" + @"
                                WHERE T1.ID_TRAITANT not in (" + string.Format(_selectDistinctFormat, "ID_TRAITANT", "ramtraitant") + @");";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Deletes patients without any facture row, using the same NOT IN subquery pattern and
        /// null rule as ShrinkProfessionnel.
        /// </summary>
        public static int ShrinkPatient(DbConnection connection)
        {
            _log.Info("DataBase: Shrink Patient");

            var sql = @"DELETE FROM patient p1
                            WHERE p1.ID_PATIENT not in (" + string.Format(_selectDistinctFormat, "ID_PATIENT", "facture") + @");";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Clears six contact and search columns on every PATIENT row, since CleanUpdate adds no
        /// WHERE clause.
        /// </summary>
        public static int CleanInfoSuppPatient(DbConnection connection)
        {
            var cols = new[] { "TELRES", "TELBUR", "EXTBUR", "DOSSIERALPHA", "PRENOM_SOUNDEX2", "NOM_SOUNDEX2"};
            var sql = CleanUpdate(cols, "PATIENT");

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Materializes every row of SelectPatient through ModelFiller.CreatePatient. An empty
        /// table gives an empty list.
        /// </summary>
        public static IList<Patient> LoadPatients(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des patients");

            var sql = RequeteSql.SelectPatient;

            return ImportDataFactory.executeReader<List<Patient>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listPatients = new List<Patient>();

                    while (reader.Read())
                    {
                        listPatients.Add(ModelFiller.CreatePatient(reader));
                    }

                    return listPatients;
                });
        }

        /// <summary>
        /// Calls the procedure installed by SetupUpdatePatient. Each text is truncated to the width
        /// that procedure declares for the parameter, for example NOM to 35 and SEXE to 1 to fit
        /// CHAR(1). Empty strings become null. DateNaissance is passed unchanged.
        /// </summary>
        public static int UpdatePatient(DbConnection connection, Patient patient)
        {
            DbParameter[] parameters = {
                                        new FbParameter("ID_PATIENT", FbDbType.Integer) { Value = patient.Id },
                                        new FbParameter("NOM", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Nom, 35) },
                                        new FbParameter("PRENOM", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Prenom, 35) },
                                        new FbParameter("NAM", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Nam, 12) },
                                        new FbParameter("SEXE", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Sexe, 1) },
                                        new FbParameter("NAISSANCE", FbDbType.Date) { Value = patient.DateNaissance },
                                        new FbParameter("ADRESSE", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Adresse, 30) },
                                        new FbParameter("VILLE", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Ville, 30) },
                                        new FbParameter("PROVINCE", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Province, 30) },
                                        new FbParameter("POSTAL", FbDbType.VarChar) { Value = ValueOrDBNull(patient.CodePostal, 6) },
                                        new FbParameter("EMAIL", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Email, 60) },
                                        new FbParameter("NAS", FbDbType.VarChar) { Value = ValueOrDBNull(patient.Nas, 9) }
                                    };

            return ImportDataFactory.executeStoredProcedure(connection, "HASH_MEDIRAM_UPDATE_PATIENT", parameters);
        }

        /// <summary>
        /// Clears the twelve contact and holder columns on every PATIMF row.
        /// </summary>
        public static int CleanInfoSuppVulnerabilite(DbConnection connection)
        {
            var cols = new[] { "CONTACTNOM", "CONTACTPRENOM", "CONTACTLIEN", "CONTACTTEL", "CONTACTEXTTEL",
                                   "TITULAIREADRESSE", "TITULAIREVILLE", "TITULAIREPROVINCE", "TITULAIREPOSTAL",
                                   "TITULAIRETELRES", "TITULAIRETELBUR", "TITULAIREEXTBUR" };
            var sql = CleanUpdate(cols, "PATIMF");

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Returns each distinct NAMTITULAIRE in PATIMF. DISTINCT yields a single null value when
        /// some rows have no NAM.
        /// </summary>
        public static List<string> LoadNamTitulaireVulnerabilite(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des Titulaire pour PATIMF: ");

            var sql = string.Format(_selectDistinctFormat, "NAMTITULAIRE", "PATIMF") + ";";

            var titulaires = ImportDataFactory.executeReader<List<string>>(connection, sql, delegate (DbDataReader reader)
            {
                var listTitulaires = new List<string>();

                while (reader.Read())
                {
                    listTitulaires.Add(ImportDataFactory.Get<string>(reader, "NAMTITULAIRE"));
                }

                return listTitulaires;
            });

            return titulaires;
        }

        /// <summary>
        /// Replaces holder NAM and names in PATIMF. An empty oldNam targets rows with no NAM but
        /// some name; there NAMTITULAIRE stays null through its CASE, and only the non-null name
        /// parts change. Otherwise, rows with that NAM receive the new NAM, cut to 12, and names
        /// cut to 45 and 30.
        /// </summary>
        public static int UpdateTitulaireVulnerabilite(DbConnection connection, Personne referent, string oldNam)
        {
            _log.Info("DataBase: Update referents dans SERVSYRA");

            var where = !string.IsNullOrEmpty(oldNam) ? "NAMTITULAIRE = " + ValueOrNull(oldNam) : "NAMTITULAIRE is null and (TITULAIRE is not null OR TITULAIREPRENOM is not null)";
            var sql = @"update PATIMF
                            set " + string.Format(_caseFormat, "NAMTITULAIRE", ValueOrNull(referent.Numero, 12)) + @",
                                " + string.Format(_caseFormat, "TITULAIRE", ValueOrNull(referent.Nom, 45)) + @",
                                " + string.Format(_caseFormat, "TITULAIREPRENOM", ValueOrNull(referent.Prenom, 30)) + @"
                            where " + where + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Returns each distinct NAM of FACPATMULTIPLESYRA, for use as the old value in
        /// UpdateNamPatientSupplementaireFacture.
        /// </summary>
        public static List<string> LoadNamPatientSupplementaireFacture(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des Nam pour FACPATMULTIPLESYRA");

            var sql = string.Format(_selectDistinctFormat, "NAM", "FACPATMULTIPLESYRA") + ";";

            var nams = ImportDataFactory.executeReader<List<string>>(connection, sql, delegate (DbDataReader reader)
                {
                    var listNams = new List<string>();

                    while (reader.Read())
                    {
                        listNams.Add(ImportDataFactory.Get<string>(reader, "NAM"));
                    }

                    return listNams;
                });

            return nams;
        }

        /// <summary>
        /// Replaces one NAM by another across FACPATMULTIPLESYRA. Only the new value is truncated,
        /// to 12. A null or empty vieux yields NAM = null, which matches no row.
        /// </summary>
        public static int UpdateNamPatientSupplementaireFacture(DbConnection connection, string nouveau, string vieux)
        {
            _log.Info("DataBase: Update nam dans FACPATMULTIPLESYRA");

            var sql = @"update FACPATMULTIPLESYRA
                            set NAM = " + ValueOrNull(nouveau, 12) + @"
                            where NAM = " + ValueOrNull(vieux) + @";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Reads distinct address combinations from FacSyra, so rows that differ in any of the four
        /// columns come back as separate entries.
        /// </summary>
        public static IList<Adresse> LoadAdresseFactureSyra(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des adresse dans facSyra");

            var sql = string.Format(_selectDistinctFormat, "ADRESSELIGNE1, ADRESSELIGNE2, ADRESSELIGNE3, POSTAL", "FacSyra") + ";";

            return ImportDataFactory.executeReader<List<Adresse>>(connection, sql, delegate (DbDataReader reader)
                {
                    var adresses = new List<Adresse>();

                    while (reader.Read())
                    {
                        adresses.Add(ModelFiller.CreateAdresseFacSyra(reader));
                    }

                    return adresses;
                });
        }

        /// <summary>
        /// Rewrites address lines on facsyra rows with the given postal code, or with none when
        /// oldCodePostal is empty. Lines are cut to 100 characters; the postal code is not
        /// truncated. In the null branch POSTAL stays null through its CASE.
        /// </summary>
        public static int UpdateAdresseFactureSyra(DbConnection connection, Adresse adresse, string oldCodePostal)
        {
            _log.Info("DataBase: Update parents dans facSyra avec NAM");

            var where = !string.IsNullOrEmpty(oldCodePostal) ? "POSTAL = " + ValueOrNull(oldCodePostal) : "POSTAL is null";
            var sql = @"update facsyra
                            set " + string.Format(_caseFormat, "ADRESSELIGNE1", ValueOrNull(adresse.Ligne1, 100)) + @",
                                " + string.Format(_caseFormat, "ADRESSELIGNE2", ValueOrNull(adresse.Ligne2, 100)) + @",
                                " + string.Format(_caseFormat, "ADRESSELIGNE3", ValueOrNull(adresse.Ligne3, 100)) + @",
                                " + string.Format(_caseFormat, "POSTAL", ValueOrNull(adresse.CodePostal)) + @"
                            where " + where + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Reads distinct parent combinations from FacSyra. The same NAM can therefore appear
        /// several times with different names or birth dates.
        /// </summary>
        public static IList<Parent> LoadParentFactureSyra(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des parents dans facSyra");

            var sql = string.Format(_selectDistinctFormat, "NAMPARENT, NOMPARENT, PRENOMPARENT, NAISSANCEPARENT", "FacSyra") + ";";

            return ImportDataFactory.executeReader<List<Parent>>(connection, sql, delegate (DbDataReader reader)
                {
                    var parents = new List<Parent>();

                    while (reader.Read())
                    {
                        parents.Add(ModelFiller.CreateParentFacSyra(reader));
                    }

                    return parents;
                });
        }

        /// <summary>
        /// Calls the procedure installed by SetupUPDATE_PARENT_FACSYRA_AVEC_NAM. An empty oldNam
        /// becomes a null parameter value. Rows without a parent NAM are handled by
        /// UpdateParentFactureSyraSansNam, which filters on NAMPARENT is null.
        /// </summary>
        public static int UpdateParentFactureSyraAvecNam(DbConnection connection, Parent parent, string oldNam)
        {
            _log.Info("DataBase: Update parents dans facSyra avec NAM");

            DbParameter[] parameters = {
                                        new FbParameter("OLDNAMPARENT", FbDbType.VarChar) { Value = ValueOrDBNull(oldNam, 12) },
                                        new FbParameter("NAMPARENT", FbDbType.VarChar) { Value = ValueOrDBNull(parent.NamParent, 12) },
                                        new FbParameter("NOMPARENT", FbDbType.VarChar) { Value = ValueOrDBNull(parent.NomParent, 50) },
                                        new FbParameter("PRENOMPARENT", FbDbType.VarChar) { Value = ValueOrDBNull(parent.PrenomParent, 50) },
                                        new FbParameter("NAISSANCEPARENT", FbDbType.Date) { Value = parent.NaissanceParent }
                                    };

            return ImportDataFactory.executeStoredProcedure(connection, "UPDATE_PARENT_FACSYRA_AVEC_NAM", parameters);
        }

        /// <summary>
        /// Handles facsyra rows with no parent NAM, matched on the old birth date or on a null one.
        /// Names are cut to 50 characters, and only columns already holding a value are replaced.
        /// </summary>
        public static int UpdateParentFactureSyraSansNam(DbConnection connection, Parent parent, DateTime? oldNaissanceParent)
        {
            _log.Info("DataBase: Update parents dans facSyra sans NAM");

            var where = oldNaissanceParent.HasValue ? "NAISSANCEPARENT = " + DateOrNull(oldNaissanceParent) : "NAISSANCEPARENT is null";
            var sql = @"update facsyra
                            set " + string.Format(_caseFormat, "NOMPARENT", ValueOrNull(parent.NomParent, 50)) + @",
                                " + string.Format(_caseFormat, "PRENOMPARENT", ValueOrNull(parent.PrenomParent, 50)) + @",
                                " + string.Format(_caseFormat, "NAISSANCEPARENT", DateOrNull(parent.NaissanceParent)) + @"
                            where NAMPARENT is null AND " + where + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Null NAS values are excluded here, unlike the other distinct lists in this class.
        /// </summary>
        public static IList<string> LoadNasFactureSyra(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des Nas dans facSyra");

            var sql = string.Format(_selectDistinctFormat, "NAS", "FacSyra") + " WHERE NAS is not null";

            return ImportDataFactory.executeReader<List<string>>(connection, sql, delegate (DbDataReader reader)
                {
                    var nas = new List<string>();

                    while (reader.Read())
                    {
                        nas.Add(ImportDataFactory.Get<string>(reader, "NAS"));
                    }

                    return nas;
                });
        }

        /// <summary>
        /// Both the new and the old NAS are truncated to 9 characters. An old value longer than 9
        /// is therefore compared by its first 9 only.
        /// </summary>
        public static int UpdateNasFactureSyra(DbConnection connection, string nouveau, string vieux)
        {
            _log.Info("DataBase: Update nas dans facSyra");

            var sql = @"update facsyra
                            set NAS = " + ValueOrNull(nouveau, 9) + @"
                            where NAS = " + ValueOrNull(vieux, 9) + @";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Returns each distinct NUMEROAUTREPERSONNE of FACAUTREPERSONNESYRA, including a single
        /// null value when some rows lack one.
        /// </summary>
        public static List<string> LoadNumerosAutrePersonneFacture(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des Titulaire pour PATIMF: ");

            var sql = string.Format(_selectDistinctFormat, "NUMEROAUTREPERSONNE", "FACAUTREPERSONNESYRA") + ";";

            var titulaires = ImportDataFactory.executeReader<List<string>>(connection, sql, delegate (DbDataReader reader)
            {
                var listTitulaires = new List<string>();

                while (reader.Read())
                {
                    listTitulaires.Add(ImportDataFactory.Get<string>(reader, "NUMEROAUTREPERSONNE"));
                }

                return listTitulaires;
            });

            return titulaires;
        }

        /// <summary>
        /// Follows the same pattern as UpdateTitulaireVulnerabilite on FACAUTREPERSONNESYRA, with
        /// all three values cut to 50 characters. An empty oldNumero targets unnumbered rows that
        /// carry a name, where the number stays null.
        /// </summary>
        public static int UpdateAutrePersonneFacture(DbConnection connection, Personne referent, string oldNumero)
        {
            _log.Info("DataBase: Update referents dans SERVSYRA");

            var where = !string.IsNullOrEmpty(oldNumero) ? "NUMEROAUTREPERSONNE = " + ValueOrNull(oldNumero) : "NUMEROAUTREPERSONNE is null and (NOMAUTREPERSONNE is not null OR PRENOMAUTREPERSONNE is not null)";
            var sql = @"update FACAUTREPERSONNESYRA
                            set " + string.Format(_caseFormat, "NUMEROAUTREPERSONNE", ValueOrNull(referent.Numero, 50)) + @",
                                " + string.Format(_caseFormat, "NOMAUTREPERSONNE", ValueOrNull(referent.Nom, 50)) + @",
                                " + string.Format(_caseFormat, "PRENOMAUTREPERSONNE", ValueOrNull(referent.Prenom, 50)) + @"
                            where " + where + ";";

            return ImportDataFactory.executeNonQuery(connection, sql);
        }

        /// <summary>
        /// Returns each distinct referring licence in SERVSYRA. Rows without one surface as a
        /// single null value.
        /// </summary>
        public static List<string> LoadLicenceReferentServiceSyra(DbConnection connection)
        {
            _log.Info("DataBase: Lecture des Referents pour ServiceSyra: ");

            var sql = string.Format(_selectDistinctFormat, "LICENCEREFERENCEPROFESSIONNEL", "SERVSYRA") + ";";

            var titulaires = ImportDataFactory.executeReader<List<string>>(connection, sql, delegate (DbDataReader reader)
            {
                var listReferents = new List<string>();

                while (reader.Read())
                {
                    listReferents.Add(ImportDataFactory.Get<string>(reader, "LICENCEREFERENCEPROFESSIONNEL"));
                }

                return listReferents;
            });

            return titulaires;
        }

        /// <summary>
        /// Calls UPDATE_LICENCEREFERENCE_FACSYRA. Old and new licences are cut to 12 characters and
        /// names to 50. An empty oldNumero becomes null, which is the value the procedure's first
        /// branch tests for.
        /// </summary>
        public static int UpdateReferentServiceSyra(DbConnection connection, Personne referent, string oldNumero)
        {
            _log.Info("DataBase: Update referents dans SERVSYRA");

            DbParameter[] parameters = {
                                        new FbParameter("OLDLICENCE", FbDbType.VarChar) { Value = ValueOrDBNull(oldNumero, 12) },
                                        new FbParameter("LICENCEREFERENCEPROFESSIONNEL", FbDbType.VarChar) { Value = ValueOrDBNull(referent.Numero, 12) },
                                        new FbParameter("NOMREFERENCEPROFESSIONNEL", FbDbType.VarChar) { Value = ValueOrDBNull(referent.Nom, 50) },
                                        new FbParameter("PRENOMREFERENCEPROFESSIONNEL", FbDbType.VarChar) { Value = ValueOrDBNull(referent.Prenom, 50) }
                                    };

            return ImportDataFactory.executeStoredProcedure(connection, "UPDATE_LICENCEREFERENCE_FACSYRA", parameters);
        }

        public static List<Facture> LoadFactureByProfessionnel(DbConnection connection, string licence, DateTime dtStart)
        {
            _log.Info("DataBase: Lecture des factures pour le professionnel: " + licence);

            // SelectFacture must end with whitespace and define the aliases s, f and rt. dtStart
            // keeps only its date part. The CASE ... = 1 holds only for facture type 0, an
            // uncancelled service and a matching licence.
            var sql = RequeteSql.SelectFacture + @"where s.dateserv >= '" + dtStart.ToString("yyyy-MM-dd") + @"' and CASE when f.typefacture = 0 and s.dateannul is null and rt.id_traitant = " + ValueOrNull(licence) + @" then 1 else 0 end = 1";

            return ImportDataFactory.executeReader(connection, sql, delegate (DbDataReader reader)
            {
                var listFactures = new List<Facture>();

                while (reader.Read())
                {
                    listFactures.Add(ModelFiller.CreateFacture(reader));
                }

                return listFactures;
            });
        }

        /// <summary>
        /// Counts, per RAMTRAITANT licence, the rows of the service, facture, patient and
        /// ramtraitant join since dtStart, limited to type 0 with no cancellation date. count(*)
        /// counts service rows, so a facture with three qualifying services adds 3. The inner join
        /// leaves out services whose facture has no matching patient.
        /// </summary>
        public static List<Tuple<string, int>> GetNbFactureByProfessionnel(DbConnection connection, DateTime dtStart)
        {
            var sql = @"select rt.id_traitant as Licence,
                              count(*) as NbFacture
                              from service s
                              join facture f on s.id_facture = f.id_facture
                              join patient p on p.id_patient = f.id_patient
                              join ramtraitant rt on rt.id_ramtraitant = f.id_ramtraitant
                              where s.dateserv >= '" + dtStart.ToString("yyyy-MM-dd") + @"' and CASE when f.typefacture = 0 and s.dateannul is null then 1 else 0 end = 1 group by rt.id_traitant";

            return ImportDataFactory.executeReader(connection, sql, delegate (DbDataReader reader)
            {
                var list = new List<Tuple<string, int>>();
                while (reader.Read())
                {
                    // The columns are read back by their aliases. LoadProfessionnels then pairs
                    // each tuple with a professional by comparing Item1 to Licence.
                    var licence = ImportDataFactory.Get<string>(reader, "Licence");
                    var nbFactures = ImportDataFactory.Get<int>(reader, "NbFacture");

                    list.Add(new Tuple<string, int>(licence, nbFactures));
                }

                return list;
            });
        }
    }
}
