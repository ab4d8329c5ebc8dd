/*
 * Referring-practitioner reference read from JSON. Before any SQL is built, its licence number
 * goes through CMQUtils.ResolveCheckDigit. A result longer than seven characters yields an empty
 * string instead of SQL, so callers of Statement may receive empty text. Insert and update share
 * Upsert.
 */
using System;
using Newtonsoft.Json;
using FirebirdSql.Data.FirebirdClient;

using DorleMex.Moneo.Client.DataSource.Utils;

namespace DorleMex.Moneo.Client.DataSource.Model.Reference
{
    public class Referant : Reference
    {
        [JsonProperty(PropertyName = "medicalSpecialtyCode")]
        public string MedicalSpecialtyCode { get; set; }

        [JsonProperty(PropertyName = "licenseNumber")]
        public string LicenseNumber { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        protected override string DeleteStatement()
        {
            // The resolved licence must fit the seven-character @ID_REFERANT, so anything longer
            // returns empty text and no delete SQL is produced.
            var licenceAvecCodeVerif = Commun.Model.Utils.CMQUtils.ResolveCheckDigit(LicenseNumber);
            if (licenceAvecCodeVerif.Length > 7)
            {
                return string.Empty;
            }

            // The file text first goes through string.Format, with the licence as {0} and Version
            // as {1}, and then through the named replacements. Any literal brace in
            // SupprimerReferant.sql must therefore be doubled, or Format throws.
            string supprimerReferantSql = string.Format(SqlUtils.LireFichierSql("SupprimerReferant.sql"), licenceAvecCodeVerif, Version);

            supprimerReferantSql = DataBase.ReplaceParameter(supprimerReferantSql, "@ID_REFERANT", FbDbType.VarChar, licenceAvecCodeVerif, 7);
            supprimerReferantSql = DataBase.ReplaceParameter(supprimerReferantSql, "@NOVERSION", FbDbType.Integer, Version);

            return supprimerReferantSql;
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
            var licenceAvecCodeVerif = Commun.Model.Utils.CMQUtils.ResolveCheckDigit(LicenseNumber);
            if (licenceAvecCodeVerif.Length > 7)
            {
                return string.Empty;
            }

            string upsertReferantSql = SqlUtils.LireFichierSql("ExecuterProcedureUpsertReferant.sql");

            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@ID_REFERANT", FbDbType.VarChar, licenceAvecCodeVerif, 7);
            // Last name, first name and city are upper-cased with the invariant culture, pass null
            // through, and each use size 50; the specialty code is passed unchanged with size 2.
            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@NOM", FbDbType.VarChar, this.LastName?.ToUpperInvariant(), 50);
            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@PRENOM", FbDbType.VarChar, this.FirstName?.ToUpperInvariant(), 50);
            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@VILLE", FbDbType.VarChar, this.City?.ToUpperInvariant(), 50);
            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@ID_CODESPEC", FbDbType.VarChar, this.MedicalSpecialtyCode, 2);
            upsertReferantSql = DataBase.ReplaceParameter(upsertReferantSql, "@NOVERSION", FbDbType.Integer, Version);

            return upsertReferantSql;
        }
    }
}
