/*
 * Reads the list of reference sources and applies reference updates to the Firebird database.
 * MettreAJour turns each reference into its own SQL statement and runs them all as one script. It
 * then records the source's new version in a separate transaction through
 * MettreAJourReferenceSource. Unlike NotificationControleur, no lock serializes these calls.
 */
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using log4net;
using DorleMex.Moneo.Client.DataSource.Model.Reference;
using DorleMex.Moneo.Client.DataSource.Utils;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace DorleMex.Moneo.Client.DataSource.Controleur
{
	public class ReferenceControleur : DataBase
	{
		#region Attributs prives
		private static readonly ILog _log = LogManager.GetLogger(typeof(ReferenceControleur));
		#endregion

		#region Constructeur
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ReferenceControleur"/>.
		/// </summary>
		public ReferenceControleur()
		{ }
		#endregion

		#region Fonctions publiques
		/// <summary>
		/// Lire les sources de références
		/// </summary>
		/// <returns></returns>
		public IList<ReferenceSource> ListReferenceSource()
		{
			_log.Info("ReferenceControleur: Lecture des sources de référence");

			string query;
			using (DbConnection connection = Connection)
			{
				query = SqlUtils.LireFichierSql("ListReferenceSource.sql");

				// The mapping and ToList run inside the lambda passed to executeReader, so rows
				// are materialized before the using block disposes the connection.
				return ImportDataFactory.executeReader(connection, query,
				reader => ImportDataFactory.Select(reader, ModelFiller.CreateReferenceSource)
					.ToList());
			}
		}
		/// <summary>
		/// Mettre à jour les références
		/// </summary>
		/// <param name="source"></param>
		/// <param name="references"></param>
		public void MettreAJour(ReferenceSource source, List<Model.Reference.Reference> references)
		{
			_log.Info("ReferenceControleur: Mise à jour des références");

			using (DbConnection connection = Connection)
			{
				StringBuilder sb = new StringBuilder();

				// Each Statement() result goes on its own line; for example, two references give a
				// two-line script, and an empty list leaves the text blank.
				foreach (var reference in references)
				{
					sb.AppendLine(reference.Statement());
				}

				string statement = sb.ToString();
				// A blank script skips the batch, but the version below is still written.
				if (!string.IsNullOrWhiteSpace(statement))
				{

					FbBatchExecution exec = DataBase.CreerBatchExecution(connection, statement);
					// Passing true makes FbBatchExecution commit automatically as it runs the
					// script, so these changes are not part of the version transaction that
					// follows.
					exec.Execute(true);
				}

				// Runs after the batch, so an exception from the script stops the method here
				// before the version changes.
				using (DbTransaction transaction = connection.BeginTransaction())
				{
					MettreAJourReferenceSource(connection, transaction, source);
					transaction.Commit();
				}
			}
		}

		#endregion

		#region Fonctions privées
		/// <summary>
		/// Mettre à jour la version de la source de référence
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="transaction"></param>
		/// <param name="source"></param>
		private void MettreAJourReferenceSource(DbConnection connection, DbTransaction transaction, ReferenceSource source)
		{
			_log.Info("ReferenceControleur: Mise à jour de la version");

			var parameters = new List<DbParameter>();

			parameters.Add(new FbParameter("@CODE", FbDbType.VarChar, 50) { Value = source.Code });
			parameters.Add(new FbParameter("@SUBSET", FbDbType.VarChar, 50) { Value = source.Subset });
			parameters.Add(new FbParameter("@NOVERSION", FbDbType.Integer) { Value = source.Version });

			string query = SqlUtils.LireFichierSql("ModifierReferenceSource.sql");

			// Uses the caller's transaction and does not commit; MettreAJour commits once this
			// returns.
			ImportDataFactory.executeNonQuery(connection, transaction, query, parameters.ToArray());
		}
		#endregion
	}
}
