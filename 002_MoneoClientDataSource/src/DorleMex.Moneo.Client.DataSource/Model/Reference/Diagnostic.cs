/*
 * Diagnostic reference read from JSON through its JsonProperty names, which turns itself into
 * Firebird SQL text. The base Statement call reaches either DeleteStatement or the shared Upsert.
 * Each of these loads a SQL file and substitutes named parameters through
 * DataBase.ReplaceParameter. Insert and update produce identical SQL because both go through
 * Upsert.
 */
using Newtonsoft.Json;
using FirebirdSql.Data.FirebirdClient;
using DorleMex.Moneo.Client.DataSource.Utils;

namespace DorleMex.Moneo.Client.DataSource.Model.Reference
{
    public class Diagnostic : Reference
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "codeSystem")]
        public int CodeSystem { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "shortDescription")]
        public string ShortDescription { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public string StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public string EndDate { get; set; }

        /// <summary>
        /// The delete targets the row by Code, passed as VarChar with size 5, together with the
        /// delta's Version.
        /// </summary>
        protected override string DeleteStatement()
        {
            string supprimerDiagnosticSql = SqlUtils.LireFichierSql("SupprimerDiagnostic.sql");
            supprimerDiagnosticSql = DataBase.ReplaceParameter(supprimerDiagnosticSql, "@ID_CODEDIAG", FbDbType.VarChar, Code, 5);
            supprimerDiagnosticSql = DataBase.ReplaceParameter(supprimerDiagnosticSql, "@NOVERSION", FbDbType.Integer, Version);

            return supprimerDiagnosticSql;
        }

        protected override string InsertStatement()
        {
            return Upsert();
        }

        protected override string UpdateStatement()
        {
            return Upsert();
        }

        private string Upsert()
        {
            string upsertDiagnosticSql = SqlUtils.LireFichierSql("ExecuterProcedureUpsertDiagnostic.sql");

            upsertDiagnosticSql = DataBase.ReplaceParameter(upsertDiagnosticSql, "@ID_CODEDIAG", FbDbType.VarChar, Code, 5);
            // The description is upper-cased with the invariant culture; a null description passes
            // null through instead of throwing.
            upsertDiagnosticSql = DataBase.ReplaceParameter(upsertDiagnosticSql, "@DESCRIPTION", FbDbType.VarChar, this.Description?.ToUpperInvariant(), 250);
            // Both @RAMQ and @SYRA always receive the constant 'O' as Char, whatever the JSON
            // held.
            upsertDiagnosticSql = DataBase.ReplaceParameter(upsertDiagnosticSql, "@RAMQ", FbDbType.Char, 'O');
            upsertDiagnosticSql = DataBase.ReplaceParameter(upsertDiagnosticSql, "@SYRA", FbDbType.Char, 'O');
            upsertDiagnosticSql = DataBase.ReplaceParameter(upsertDiagnosticSql, "@NOVERSION", FbDbType.Integer, Version);

            return upsertDiagnosticSql;
        }
    }
}
