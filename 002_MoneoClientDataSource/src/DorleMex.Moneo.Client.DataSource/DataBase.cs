/*
 * Supplies Firebird database access helpers to the client data source. The connection string comes
 * from a Database.ini file next to the assembly or in its parent directory. A shared, lazily
 * opened connection is kept in a static field for reuse. Other helpers build commands and batch
 * scripts bound to a connection and optional transaction, and turn .NET values into SQL literal
 * text spliced into statements. Setup routines drop and recreate stored procedures that update
 * patient, invoice and billing rows.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using System.Data.Common;
using System.Data;

namespace DorleMex.Moneo.Client.DataSource
{
    public class DataBase
    {
        /// <summary>
        /// Placeholder {0} is a column name and {1} the new value expression. The expression only
        /// overwrites a column that already holds a value and leaves null columns null. For
        /// example, NOMPARENT and :NOMPARENT give "NOMPARENT = CASE WHEN NOMPARENT is not null THEN
        /// :NOMPARENT ELSE NOMPARENT END".
        /// </summary>
        private static readonly string _caseFormat = "{0} = CASE WHEN {0} is not null THEN {1} ELSE {0} END";
        private static readonly ILog _log = LogManager.GetLogger(typeof(DataBase));
        /// <summary>
        /// A single connection is shared by every caller of Connection; it is replaced whenever it
        /// is found not open.
        /// </summary>
        private static FbConnection _connection;

        /// <summary>
        /// Parses Database.ini as "key=host[/port]:databasePath". For "db=srv/3051:C:\data\x.fdb",
        /// splitting on ':' gives "db=srv/3051", so the host is "srv" and the port is "3051". The
        /// path is everything after the first ':', which is "C:\data\x.fdb" once CRLF pairs are
        /// removed. Any failure, including a missing file, is logged and the built-in default
        /// string is returned instead.
        /// </summary>
        private static string GetDatabaseConnexionString()
        {
            string motDePasse = ConfigurationManager.AppSettings["motDePasseBaseDeDonnees"];
            string defaultConnexionString = "User=SYSDBA;Password=" + motDePasse + ";Database=C:\\_projects\\DorleMex.win\\Data\\MEDICAL.fdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            const string databaseConnexionStringFormat = "User=SYSDBA;Password={3};Database={0};DataSource={1};Port={2};Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";

            try
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Database.ini");

                FileInfo dbIniFileInfo = new FileInfo(path);

                if (dbIniFileInfo.Exists == false)
                {
                    // Si Database.ini n'est pas trouver dans le répertoire actuel, on fait un essai dans le parent.
                    DirectoryInfo parentDirectory = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                    path = Path.Combine(parentDirectory.FullName, "Database.ini");

                    dbIniFileInfo = new FileInfo(path);

                    // Both locations were checked, so the exception goes straight to the catch
                    // below and the default connection string is used.
                    if (dbIniFileInfo.Exists == false)  // Si toujours pas trouver
                    {
                        // On soulève une erreur.
                        throw new ArgumentNullException(@"Database.ini");
                    }
                }

                using (StreamReader sr = new StreamReader(dbIniFileInfo.FullName))
                {
                    string iniFile = sr.ReadToEnd();
                    string port = string.Empty;
                    string host = string.Empty;
                    string databaseName = string.Empty;

                    string[] CL = iniFile.Split(':');
                    int portPosition = CL[0].IndexOf('/');

                    // Without a '/', the host runs from after '=' to the end of the first segment,
                    // and the standard Firebird port 3050 is assumed.
                    if (portPosition == -1)
                    {
                        host = CL[0].Substring(CL[0].IndexOf('=') + 1);
                        port = "3050";
                    }
                    else
                    {
                        host = CL[0].Substring(CL[0].IndexOf('=') + 1, CL[0].IndexOf('/') - CL[0].IndexOf('=')-1);
                        port = CL[0].Substring(CL[0].IndexOf('/') + 1); // Port 
                    }

                    // This uses the first ':' in the whole file rather than CL[1], so a drive
                    // letter colon later in the path stays part of the database name.
                    databaseName = iniFile.Substring(iniFile.IndexOf(':')+1);
                    databaseName = databaseName.Replace("\r\n", "");
                    return String.Format(databaseConnexionStringFormat, databaseName, host, port, motDePasse);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Erreur", ex);
                return defaultConnexionString;  // Renvoi la valeur par défaut.
            }
        }

        /// <summary>
        /// Returns a bare FbCommand already attached to the given connection and transaction. The
        /// caller sets the text and parameters and disposes it.
        /// </summary>
        protected static DbCommand CreerCommand(DbConnection connection, DbTransaction transaction)
        {
            DbCommand command = new FbCommand();
            command.Connection = connection;
            command.Transaction = transaction;
            return command;
        }

        /// <summary>
        /// The script is parsed into separate statements before being queued for FbBatchExecution.
        /// With this overload the commands carry no explicit transaction.
        /// </summary>
        protected static FbBatchExecution CreerBatchExecution(DbConnection connection, string sql)
        {
            // On creer notre script sql.
            FbScript sqlScript = new FbScript(sql);
            sqlScript.Parse();

            FbBatchExecution fbBatch = new FbBatchExecution(connection as FbConnection);
            fbBatch.AppendSqlStatements(sqlScript);
            return fbBatch;
        }

        /// <summary>
        /// Builds a SQL literal from source according to type and substitutes it for every
        /// occurrence of name in sql. For VarChar with size 3, "O'Neil" is cut to "O'N" and becomes
        /// 'O''N'. Null or empty input becomes the word null for string types. A source that does
        /// not match the expected type becomes null for Date and Integer.
        /// </summary>
        public static string ReplaceParameter(string sql, string name, FbDbType type, object source, int? size = null)
        {
            var param = source;

            switch (type)
            {
                case FbDbType.Guid:
                case FbDbType.Text:
                case FbDbType.VarChar:
                    {
                        // Non-string sources such as a Guid are converted through ToString before
                        // quoting and truncation.
                        string value = param as string ?? param?.ToString();
                        param = ValueOrNull(value, size);
                        break;
                    }
                case FbDbType.Char:
                    {
                        string value = param as string ?? param?.ToString();
                        param = CharOrNull(value);
                        break;
                    }
                case FbDbType.Date:
                    {
                        DateTime? value = param as DateTime?;
                        param = DateOrNull(value);
                        break;
                    }
                case FbDbType.Integer:
                    {
                        Int16? valueInteger16 = param as Int16?;
                        int? valueInteger32 = param as int?;
                        // Int16 and Int32 values are widened to Int64, and a boxed Int64 is taken
                        // as is. Any other type yields null, so it prints as the SQL keyword null.
                        Int64? valueInteger64 = valueInteger16.HasValue ? (Int64)valueInteger16.GetValueOrDefault() : valueInteger32.HasValue ? (Int64)valueInteger32.GetValueOrDefault() : param as Int64?;
                        param = IntOrNull(valueInteger64);
                        break;
                    }
                default:
                    {
                        // Other types get no length limit; the ToString text is quoted with single
                        // quotes doubled.
                        param = ValueOrNull(param?.ToString());
                        break;
                    }
            }
            return sql.Replace(name, param.ToString());
        }

        /// <summary>
        /// Each statement of the batch is bound to the supplied transaction by the CommandExecuting
        /// handler just before it runs. Without it, the statements would not be part of the
        /// caller's transaction.
        /// </summary>
        protected static FbBatchExecution CreerBatchExecution(DbConnection connection, DbTransaction transaction, string sql)
        {
            // On creer notre script sql.
            FbScript sqlScript = new FbScript(sql);
            sqlScript.Parse();

            FbBatchExecution fbBatch = new FbBatchExecution(connection as FbConnection);
            fbBatch.AppendSqlStatements(sqlScript);
            fbBatch.CommandExecuting += (sender, args) => args.SqlCommand.Transaction = transaction as FbTransaction;
            return fbBatch;
        }

        /// <summary>
        /// Reuses the cached connection only while it reports Open. Otherwise it reads the
        /// connection string again, opens a new connection and caches it.
        /// </summary>
        public static DbConnection Connection
        {
            get
            {
                if (_connection != null && _connection.State == ConnectionState.Open)
                {
                    return _connection;
                }

                _connection = new FbConnection(GetDatabaseConnexionString());
                _connection.Open();

                return _connection;
            }
        }

        /// <summary>
        /// Same truncation as ValueOrNull, but returns the raw string, or null for an empty result,
        /// for use as a parameter value instead of SQL text.
        /// </summary>
        private static object ValueOrDBNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (maxLength.HasValue && value.Length > maxLength)
                {
                    value = value.Substring(0, maxLength.Value);
                }
            }
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Truncates first and escapes afterwards, so maxLength counts the original characters, not
        /// the doubled quotes. The result is either the keyword null or a quoted literal.
        /// </summary>
        private static string ValueOrNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (maxLength.HasValue && value.Length > maxLength)
                {
                    value = value.Substring(0, maxLength.Value);
                }
            }
            return string.IsNullOrEmpty(value) ? "null" : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Produces "Update T set A = null , B = null" for columns {"A","B"} and table "T". There
        /// is no WHERE clause, so the statement applies to every row of the table.
        /// </summary>
        private static string CleanUpdate(string[] columns, string table)
        {
            const string baseSql = @"Update " + "{1}" + " set {0}";
            const string format = @"{0} = null";

            string[] sqlArray;
            sqlArray = columns.Select(o => string.Format(format, o)).ToArray();

            return string.Format(baseSql, string.Join(" , ", sqlArray), table);
        }

        /// <summary>
        /// Quotes the value's default ToString text; null becomes the keyword null.
        /// </summary>
        private static string ValueOrNull<T>(T? value) where T : struct
        {
            return value == null ? "null" : "'" + value + "'";
        }

        private static string DateOrNull(DateTime? value)
        {
            // Only the date part is kept, in ISO yyyy-MM-dd form, so any time of day is dropped.
            return value == null ? "null" : "'" + value.Value.ToString("yyyy-MM-dd") + "'";
        }

        private static string IntOrNull(Int64? value)
        {
            // Integers are written unquoted.
            return value == null ? "null" : value.ToString();
        }

        private static string CharOrNull(string value)
        {
            // Only the first character is kept, so "ABC" becomes 'A'. A leading single quote is
            // doubled to stay a valid literal.
            return string.IsNullOrEmpty(value) ? "null" : "'" + (value[0] == '\'' ? "''" : value[0].ToString()) + "'";
        }

        /// <summary>
        /// Runs one statement in its own transaction and commits it. On any exception it logs at
        /// Info level, rolls back and returns -1, so the caller never sees the error.
        /// </summary>
        private static int TryExecuteNonQuery(DbConnection connection, string statement)
        {
            var result = -1;
            using (DbTransaction transactionType = connection.BeginTransaction())
            {
                try
                {
                    result = ImportDataFactory.executeNonQuery(connection, transactionType, statement);
                    transactionType.Commit();
                }
                catch (Exception e)
                {
                    _log.Info(e);
                    transactionType.Rollback();
                }
            }
            return result;
        }

        private static void SetupUpdatePatient(DbConnection connection)
        {
            // The DROP fails when the procedure does not exist yet; TryExecuteNonQuery absorbs
            // that so the CREATE can still run.
            TryExecuteNonQuery(connection, @"DROP PROCEDURE HASH_MEDIRAM_UPDATE_PATIENT;");
            // The procedure updates the patient row and its facture rows for ID_PATIENT. A column
            // takes the new parameter value only when it is currently non-null. A failure of this
            // CREATE is also only logged.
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
        /// Recreates a procedure that moves facsyra rows from OLDNAMPARENT to NAMPARENT. It always
        /// sets NAMPARENT, and sets the name and birth date only where they already hold values.
        /// </summary>
        private static void SetupUPDATE_PARENT_FACSYRA_AVEC_NAM(DbConnection connection)
        {
            TryExecuteNonQuery(connection, @"DROP PROCEDURE UPDATE_PARENT_FACSYRA_AVEC_NAM;");
            // Unlike the DROP, this CREATE is not wrapped in TryExecuteNonQuery, so an exception
            // from it reaches the caller of this method.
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
        /// Recreates a procedure for SERVSYRA referring-professional fields. The DROP is tolerated
        /// and the CREATE is not, as in the method above.
        /// </summary>
        private static void SetupUPDATE_LICENCEREFERENCE_FACSYRA(DbConnection connection)
        {
            TryExecuteNonQuery(connection, @"DROP PROCEDURE UPDATE_LICENCEREFERENCE_FACSYRA;");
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
    }
}
