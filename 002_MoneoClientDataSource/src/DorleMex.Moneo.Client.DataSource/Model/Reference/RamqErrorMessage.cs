/*
 * RAMQ error-message reference deserialized from JSON; its two effectivity dates are parsed by
 * DateFormatConverter with the yyyy-MM-dd pattern. Like the other reference types, it answers
 * Statement with either delete SQL or one upsert SQL shared by insert and update. Each is built by
 * loading a SQL file and replacing named parameters through DataBase.ReplaceParameter.
 */
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Json;
using DorleMex.Moneo.Client.DataSource.Utils;
using System;
using FirebirdSql.Data.FirebirdClient;

namespace DorleMex.Moneo.Client.DataSource.Model.Reference
{
    public class RamqErrorMessage : Reference
    {
        [JsonProperty(PropertyName = "code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "hasArguments")]
        public bool HasArguments { get; set; }

        [JsonProperty(PropertyName = "effectivityStartDate")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? EffectivityStartDate { get; set; }

        [JsonProperty(PropertyName = "effectivityEndDate")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? EffectivityEndDate { get; set; }

        /// <summary>
        /// Category, InvoiceType and AgreementNumber are Int16 values but are bound as
        /// FbDbType.Integer parameters.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public Int16 Category { get; set; }

        [JsonProperty(PropertyName = "categoryDescription")]
        public string CategoryDescription { get; set; }

        [JsonProperty(PropertyName = "invoiceType")]
        public Int16 InvoiceType { get; set; }

        [JsonProperty(PropertyName = "invoiceTypeDescription")]
        public string InvoiceTypeDescription { get; set; }

        [JsonProperty(PropertyName = "agreementNumber")]
        public Int16 AgreementNumber { get; set; }

        /// <summary>
        /// Binds Code, AgreementNumber and Version; Upsert binds the same three values, so both
        /// paths address a message by the same code and agreement number pair.
        /// </summary>
        protected override string DeleteStatement()
        {
            string supprimerRamqErrorMessageSql = SqlUtils.LireFichierSql("SupprimerRamqErrorMessage.sql");
            supprimerRamqErrorMessageSql = DataBase.ReplaceParameter(supprimerRamqErrorMessageSql, "@CODE", FbDbType.Integer, Code);
            supprimerRamqErrorMessageSql = DataBase.ReplaceParameter(supprimerRamqErrorMessageSql, "@NUMEROENTENTE", FbDbType.Integer, AgreementNumber);
            supprimerRamqErrorMessageSql = DataBase.ReplaceParameter(supprimerRamqErrorMessageSql, "@NOVERSION", FbDbType.Integer, Version);

            return supprimerRamqErrorMessageSql;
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
            string upsertRamqErrorMessageSql = SqlUtils.LireFichierSql("ExecuterProcedureUpsertRamqErrorMessage.sql");
            // @ESTVALIDE is the inverse of HasArguments: a message with arguments (true) is stored
            // as 'N', and one without arguments (false) is stored as 'O'.
            var estValideAsChar = HasArguments ? 'N' : 'O';

            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@CODE", FbDbType.Integer, Code);
            // Unlike Diagnostic, the description is passed unchanged in case, with size 2000.
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@DESCRIPTION", FbDbType.VarChar, Description, 2000);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@DATEDEBUT", FbDbType.Date, EffectivityStartDate);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@DATEFIN", FbDbType.Date, EffectivityEndDate);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@CATEGORIE", FbDbType.Integer, Category);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@NUMEROENTENTE", FbDbType.Integer, AgreementNumber);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@TYPEFACTURE", FbDbType.Integer, InvoiceType);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@ESTVALIDE", FbDbType.Char, estValideAsChar);
            upsertRamqErrorMessageSql = DataBase.ReplaceParameter(upsertRamqErrorMessageSql, "@NOVERSION", FbDbType.Integer, Version);

            return upsertRamqErrorMessageSql;
        }
    }
}
