/*
 * Reads notification-agent contexts and writes events and liveness marks to the Firebird database.
 * Each method loads its SQL text from a named file through SqlUtils and runs it through
 * ImportDataFactory on a connection from the inherited Connection property. Every database call is
 * wrapped in the same static lock, so these operations run one at a time across all instances in
 * the process.
 */
using FirebirdSql.Data.FirebirdClient;
using log4net;
using DorleMex.Moneo.Client.DataSource.Model.Contexte;
using DorleMex.Moneo.Client.DataSource.Utils;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DorleMex.Moneo.Client.DataSource.Controleur
{
    public class NotificationControleur : DataBase
    {
		#region Attributs prives        
		private static readonly ILog _log = LogManager.GetLogger(typeof(NotificationControleur));
        /// <summary>
        /// Static, so it is shared by every NotificationControleur instance; it does not cover
        /// other controllers that derive from DataBase.
        /// </summary>
        private static readonly object _dbAccessLock = new object();
        #endregion

		#region Fonctions publiques


		/// <summary>
		/// Lecture du contexte d'un agent de notification
		/// </summary>
		/// <returns>La liste des contextes d'agent de notification</returns>
		public IList<ContexteAgentNotification> LireContextesAgentNotification()
		{
			_log.Info(string.Format("DataBase: Lecture du contexte de l'agent de notification"));

			string query = SqlUtils.LireFichierSql("SelectAgentNotification.sql");
			IList<ContexteAgentNotification> result;
			lock (_dbAccessLock)
			{
				using (DbConnection connection = Connection)
				{
					// Each row is mapped by ModelFiller.CreateContexteAgentNotification. ToList
					// runs while the connection and the lock are still held, so the whole result
					// is read before the connection is disposed.
					result = ImportDataFactory.executeReader(
						connection,
						query,
						(DbDataReader reader) => ImportDataFactory.Select(reader, ModelFiller.CreateContexteAgentNotification)
					).ToList();
				}
			}

			return result;
		}

		/// <summary>
		/// Sauvegarder un événement
		/// </summary>
		/// <param name="evenement"></param>
		/// <param name="data"></param>
		public void InsertEvenement(Evenement evenement, string data)
		{
			string query = SqlUtils.LireFichierSql("AjouterEvenement.sql");

			lock (_dbAccessLock)
			{
				using (DbConnection connection = Connection)
				{
					// The creation date is sent as an ISO text string rather than as a date type.
					// Only the first entry of IdDestinataire is stored, and an empty collection
					// gives the element type's default.
					DbParameter[] parameters =
					{
						new FbParameter("@IDAGENCE", FbDbType.VarChar, 50){ Value = evenement.IdAgence },
						new FbParameter("@DATEHEURECREATION", FbDbType.VarChar, 50){ Value = DateUtils.ToIsoDate(evenement.DateHeureCreation) },
						new FbParameter("@NOM", FbDbType.VarChar, 100){ Value = evenement.Nom },
						new FbParameter("@SOURCE", FbDbType.VarChar, 100){ Value = evenement.Source },
						new FbParameter("@OPERATION", FbDbType.VarChar, 100){ Value = evenement.Operation },
						new FbParameter("@IDDESTINATAIRE", FbDbType.VarChar, 50){ Value = evenement.IdDestinataire.FirstOrDefault() },
						new FbParameter("@UTILISATEUR", FbDbType.VarChar, 50){ Value = evenement.Utilisateur },
						new FbParameter("@DATA", FbDbType.VarChar, 1024){ Value = data }
					};

					ImportDataFactory.executeNonQuery(
						connection,
						query,
						parameters
					);
				}
			}
		}

		/// <summary>
		/// Mettre à jour le verrou pour indiquer qu'on est là
		/// </summary>
		/// <param name="nomVerrou">Le nom du verrou</param>
		public void IAmAlive(string nomVerrou)
		{
			// Marks the named lock row as alive; the name is sent with the same VarChar 20 size
			// that VerrouControleur uses for its lock names.
			string query = SqlUtils.LireFichierSql("UpdateIamAliveVerrou.sql");

			lock (_dbAccessLock)
			{
				using (DbConnection connection = Connection)
				{
					DbParameter[] parameters =
					{
						new FbParameter("@NOMVERROU", FbDbType.VarChar, 20){ Value = nomVerrou }
					};

					ImportDataFactory.executeNonQuery(
						connection,
						query,
						parameters
					);
				}
			}
		}
		#endregion
	}
}
