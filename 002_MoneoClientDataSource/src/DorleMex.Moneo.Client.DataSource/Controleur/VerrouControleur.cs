/*
 * Manages a named lock held in the database on behalf of one station instance. The constructor
 * fixes the lock name and the Station. ObtenirVerrou asks a stored procedure whether the lock can
 * be taken, RenouvelerVerrou refreshes it, and LibererVerrou removes it. All three send the same
 * name and ApplicationInstance pair.
 */
using FirebirdSql.Data.FirebirdClient;
using log4net;
using DorleMex.Moneo.Client.DataSource.Utils;
using DorleMex.Moneo.Client.Model;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace DorleMex.Moneo.Client.DataSource.Controleur
{
	/// <summary>
	/// Mécanisme de verrou
	/// </summary>
	public class VerrouControleur : DataBase
	{
		#region Constantes
		/// <summary>
		/// Lock name a caller can pass to the constructor for reference updates.
		/// </summary>
		public const string _NomVerrouMiseAJourReference = "MiseAJourReference";
		#endregion

		#region Attributs privés
		private ILog _log = LogManager.GetLogger(typeof(VerrouControleur));
		private string _nomVerrou;
		/// <summary>
		/// Supplies Id when acquiring the lock, and ApplicationInstance, which is sent in all three
		/// calls.
		/// </summary>
		private Station _station;
		#endregion

		#region Constructeurs
		public VerrouControleur(Station station, string nomVerrou)
		{
			_nomVerrou = nomVerrou;
			_station = station;
		}

		#endregion

		#region Methodes publiques

		/// <summary>
		/// Vérifier le verrou
		/// </summary>
		/// <returns>Renvoyer true si l'execution du programme peut continuer</returns>
		public bool ObtenirVerrou()
		{
			_log.Info(string.Format("{0}: Obtenir verrou ({1})", nameof(VerrouControleur), _nomVerrou));
			using (DbConnection connection = Connection)
			{
				var parameters = new List<DbParameter>();

				parameters.Add(new FbParameter("NOMVERROU", FbDbType.VarChar, 20) { Value = _nomVerrou });
				parameters.Add(new FbParameter("ID_STATION", FbDbType.Integer) { Value = _station.Id });
				parameters.Add(new FbParameter("INSTANCE", FbDbType.VarChar, 32) { Value = _station.ApplicationInstance });

				string query = SqlUtils.LireFichierSql("ExecuterProcedureObtenirVerrou.sql");

				// The procedure's scalar result is read as a string, and only an exact "O" grants
				// the lock. Null, any other text or a non-string value returns false.
				string result = ImportDataFactory.executeScalar(connection, query, parameters.ToArray()) as string;
				return (result == "O");
			}
		}

		/// <summary>
		/// Renouveler le verrou
		/// </summary>
		public void RenouvelerVerrou()
		{
			_log.Info(string.Format("{0}: Renouveler verrou ({1})", nameof(VerrouControleur), _nomVerrou));
			string query = SqlUtils.LireFichierSql("ModifierVerrou.sql");

			using (DbConnection connection = Connection)
			{
				// The refresh runs in its own transaction and is committed immediately after the
				// single statement.
				using (DbTransaction transaction = connection.BeginTransaction())
				{
					var parameters = new List<DbParameter>();

					parameters.Add(new FbParameter("NOMVERROU", FbDbType.VarChar, 20) { Value = _nomVerrou });
					parameters.Add(new FbParameter("INSTANCE", FbDbType.VarChar, 32) { Value = _station.ApplicationInstance });

					// Only the name and the instance are sent here, not the station Id used by
					// ObtenirVerrou.
					ImportDataFactory.executeNonQuery(connection, transaction, query, parameters.ToArray());

					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Libérer le verrou
		/// </summary>
		public void LibererVerrou()
		{
			_log.Info(string.Format("{0}: Libérer verrou ({1})", nameof(VerrouControleur), _nomVerrou));
			string query = SqlUtils.LireFichierSql("SupprimerVerrou.sql");

			using (DbConnection connection = Connection)
			{
				using (DbTransaction transaction = connection.BeginTransaction())
				{
					var parameters = new List<DbParameter>();

					parameters.Add(new FbParameter("NOMVERROU", FbDbType.VarChar, 20) { Value = _nomVerrou });
					parameters.Add(new FbParameter("INSTANCE", FbDbType.VarChar, 32) { Value = _station.ApplicationInstance });

					// Sends the same name and instance as the refresh; committing right after
					// makes the release take effect before the method returns.
					ImportDataFactory.executeNonQuery(connection, transaction, query, parameters.ToArray());

					transaction.Commit();
				}
			}
		}
		#endregion
	}
}
