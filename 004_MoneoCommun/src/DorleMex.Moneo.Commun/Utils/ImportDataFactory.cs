using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;

namespace DorleMex.Moneo.Commun.Utils
{
    /// <summary>
    /// Classe représantant une connexion à une database
    /// </summary>
    public static class ImportDataFactory
    {
        #region Valeur

        /// <summary>
        /// Retourne la valeur ou null
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object ValueOrDBNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value) && maxLength != null)
            {
                if (value.Length > maxLength)
                {
                    value = value.Substring(0, maxLength.Value);
                }
            }
            return !string.IsNullOrEmpty(value) ? value : null;
        }

        /// <summary>
        /// Valeur de retour ou null (texte)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string ValueOrNull(string value, int? maxLength = null)
        {
            if (!string.IsNullOrEmpty(value) && maxLength != null)
            {
                if (value.Length > maxLength)
                {
                    value = value.Substring(0, maxLength.Value);
                }
            }
            return !string.IsNullOrEmpty(value) ? "'" + value.Replace("'", "''") + "'" : "null";
        }

        #endregion

        #region Connection

        /// <summary>
        /// Permet l'initialisation de la connexion.
        /// </summary>
        public static DbConnection InitConnection(Type typeOfConnection, string connectionString)
        {
            if (typeof(DbConnection).IsInstanceOfType(typeOfConnection))
                throw new ArgumentOutOfRangeException("DbConnection");

            var connection = (DbConnection)Activator.CreateInstance(typeOfConnection);
            connection.ConnectionString = connectionString;
            connection.Open();

            return connection;
        }

        #endregion

        #region Commande

        /// <summary>
        /// Appelle la procédure stockée avec le paramettre de retour
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée</param>
        /// <param name="parameters">Paramettre</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeStoredProcedure(DbConnection connection, string storedProcedureName, DbParameter[] parameters)
        {
            return executeStoredProcedure(connection, storedProcedureName, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Appelle la procédure stockée avec le paramettre de retour
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée</param>
        /// <param name="parameters">Paramettre</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeStoredProcedure(DbConnection connection, string storedProcedureName, DbParameter[] parameters, Func<DbCommand, int> commandFunction)
        {
            int result;

            using (var trans = connection.BeginTransaction())
            {
                result = executeStoredProcedure(connection, trans, storedProcedureName, parameters, commandFunction);
                trans.Commit();
            }

            return result;
        }

        /// <summary>
        /// Appelle la procédure stockée avec le paramettre de retour
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée</param>
        /// <param name="parameters">Paramettre</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeStoredProcedure(DbConnection connection, DbTransaction transaction, string storedProcedureName, DbParameter[] parameters)
        {
            return executeStoredProcedure(connection, transaction, storedProcedureName, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Appelle la procédure stockée avec le paramettre de retour
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée</param>
        /// <param name="parameters">Paramettre</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeStoredProcedure(DbConnection connection, DbTransaction transaction, string storedProcedureName, DbParameter[] parameters, Func<DbCommand, int> commandFunction)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = storedProcedureName;
                command.Parameters.AddRange(parameters);

                return executeStoredProcedure(connection, transaction, command, commandFunction);
            }
        }

        /// <summary>
        /// Appelle la procédure stockée avec le paramettre de retour
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="command">command</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeStoredProcedure(DbConnection connection, DbTransaction transaction, DbCommand command, Func<DbCommand, int> commandFunction)
        {
            command.Transaction = transaction;

            return commandFunction(command);
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeNonQuery(DbConnection connection, string sqlStatement, DbParameter[] parameters = null)
        {
            return executeNonQuery(connection, sqlStatement, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeNonQuery(DbConnection connection, DbTransaction transaction, string sqlStatement, DbParameter[] parameters = null)
        {
            return executeNonQuery(connection, transaction, sqlStatement, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeNonQuery(DbConnection connection, string sqlStatement, DbParameter[] parameters, Func<DbCommand, int> commandFunction)
        {
            int result;

            using (var trans = connection.BeginTransaction())
            {
                result = executeNonQuery(connection, trans, sqlStatement, parameters, commandFunction);
                trans.Commit();
            }

            return result;
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeNonQuery(DbConnection connection, DbTransaction transaction, string sqlStatement, DbParameter[] parameters, Func<DbCommand, int> commandFunction)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sqlStatement;
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                return executeNonQuery(connection, transaction, command, commandFunction);
            }
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="command">DbCommand</param>
        /// <returns>Le result ExecuteNonQuery(de Linqtosql)</returns>
        public static int executeNonQuery(DbConnection connection, DbTransaction transaction, DbCommand command, Func<DbCommand, int> commandFunction)
        {
            command.Transaction = transaction;

            return commandFunction(command);
        }

        /// <summary>
        /// Execute une scalar
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteScalar de type System.Object</returns>
        public static object executeScalar(DbConnection connection, string sqlStatement)
        {
            return executeScalar(connection, sqlStatement, null, command => { });
        }

        /// <summary>
        /// Execute une scalar
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteScalar de type System.Object</returns>
        public static object executeScalar(DbConnection connection, string sqlStatement, DbParameter[] parameters)
        {
            return executeScalar(connection, sqlStatement, parameters, command => { });
        }

        /// <summary>
        /// Execute une scalar
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteScalar de type System.Object</returns>
        public static object executeScalar(DbConnection connection, string sqlStatement, DbParameter[] parameters, Action<DbCommand> commandFunction)
        {
            object result;

            using (var trans = connection.BeginTransaction())
            {
                result = executeScalar(connection, trans, sqlStatement, parameters, commandFunction);
                trans.Commit();
            }

            return result;
        }

        /// <summary>
        /// Execute une scalar
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="storedProcedureName">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        /// <returns>Le result ExecuteScalar de type System.Object</returns>
        public static object executeScalar(DbConnection connection, DbTransaction transaction, string sqlStatement, DbParameter[] parameters, Action<DbCommand> commandFunction)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sqlStatement;
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                return executeScalar(connection, transaction, command, commandFunction);
            }
        }

        /// <summary>
        /// Execute une scalar
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="command">DbCommand</param>
        /// <returns>Le result ExecuteScalar de type System.Object</returns>
        public static object executeScalar(DbConnection connection, DbTransaction transaction, DbCommand command, Action<DbCommand> commandFunction)
        {
            command.Transaction = transaction;

            commandFunction(command);

            return command.ExecuteScalar();
        }

        #endregion

        #region Reader

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="sqlStatement">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        public static void executeReader(DbConnection connection, string sqlStatement, DbParameter[] parameters, Action<DbDataReader> processResultFunction)
        {
            executeReader<object>(connection, sqlStatement, parameters, (DbDataReader reader) =>
            {
                processResultFunction(reader);
                return null;
            });
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="sqlStatement">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        public static T executeReader<T>(DbConnection connection, string sqlStatement, Func<DbDataReader, T> processResultFunction)
        {
            return executeReader<T>(connection, sqlStatement, null, processResultFunction);
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="sqlStatement">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        public static T executeReader<T>(DbConnection connection, string sqlStatement, DbParameter[] parameters, Func<DbDataReader, T> processResultFunction)
        {
            using (var trans = connection.BeginTransaction())
            {
                var result = executeReader<T>(connection, trans, sqlStatement, parameters, processResultFunction);
                trans.Commit();
                return result;
            }
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="sqlStatement">Nom de la procédure stockée ou Sql command</param>
        /// <param name="parameters">Paramettre ou null</param>
        public static T executeReader<T>(DbConnection connection, DbTransaction transaction, string sqlStatement, DbParameter[] parameters, Func<DbDataReader, T> processResultFunction)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sqlStatement;
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                return executeReader<T>(connection, transaction, command, processResultFunction);
            }
        }

        /// <summary>
        /// Execute une commande sql ou une procedure stockée
        /// </summary>
        /// <param name="connection">Connexion SQL</param>
        /// <param name="transaction">transaction</param>
        /// <param name="command">DbCommand</param>
        public static T executeReader<T>(DbConnection connection, DbTransaction transaction, DbCommand command, Func<DbDataReader, T> processResultFunction)
        {
            command.Transaction = transaction;
            using (var reader = command.ExecuteReader())
            {
                return processResultFunction(reader);
            }
        }

        public static void ReadBlobDataToString(DbDataReader reader, int blobOrdinalIndex, out Byte[] data)
        {
            data = null;

            if (reader.IsDBNull(blobOrdinalIndex))
                return;

            int bufferLength = 100;
            Byte[] outByte = new Byte[bufferLength];
            long retval;
            long startIndex = 0;

            startIndex = 0;

            // Read the bytes into outByte[] and retain the number of bytes returned.
            retval = reader.GetBytes(blobOrdinalIndex, startIndex, outByte, 0, bufferLength);

            using (var int_data = new MemoryStream())
            {
                using (var br = new BinaryWriter(int_data))
                {
                    // Continue reading and writing while there are bytes beyond the size of the buffer.
                    while (retval == bufferLength)
                    {
                        br.Write(outByte, 0, (int)retval);
                        br.Flush();

                        // Reposition the start index to the end of the last buffer and fill the buffer.
                        startIndex += bufferLength;
                        retval = reader.GetBytes(blobOrdinalIndex, startIndex, outByte, 0, bufferLength);
                    }
                    // Write the remaining buffer.
                    br.Write(outByte, 0, (int)retval);
                    br.Flush();
                }

                data = int_data.ToArray();
            }
        }

        /// <summary>
        /// Converte un DataReader en liste d'objet typées.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="processResultFunction"></param>
        /// <returns></returns>
        public static IEnumerable<T> Select<T>(this DbDataReader reader, Func<IDataRecord, T> processResultFunction)
        {
            var results = new System.Collections.Generic.List<T>();
            while (reader.Read())
            {
                results.Add(processResultFunction(reader));
            }
            return results;
        }

        /// <summary>
        /// Return a typed value from an IDataRecord, based on field name.
        /// </summary>
        public static T Get<T>(this IDataRecord reader, String fieldName, T defaultValue = default(T))
        {
            try
            {
                var value = reader[fieldName];
                return (T)(value == DBNull.Value ? defaultValue : value);
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine("Champs: {0} Erreur: {1}", fieldName, exc.Message);
                throw;
            }
        }

        #endregion
    }
}
