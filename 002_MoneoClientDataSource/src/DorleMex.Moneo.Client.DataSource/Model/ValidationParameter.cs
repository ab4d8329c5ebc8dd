/*
 * Carries validation filter options and turns them into SQL inputs in two ways. GenererDbParameter
 * builds Firebird parameters for the scalar options. AppliquerWhereSql writes the two integer
 * lists straight into the query text at marker comments. Both can be applied to the same query,
 * and the lists are never sent as parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;

namespace DorleMex.Moneo.Client.DataSource.Model
{
    public class ValidationParameter
    {
        /// <summary>
        /// The lists start empty rather than null so AppliquerWhereSql can call Any without a
        /// check, and they must stay non-null if reassigned; Numero starts at -1.
        /// </summary>
        public ValidationParameter()
        {
            this.Numero = -1;
            this.InclureExclus = false;
            this.CodesFacturation = new List<int>();
            this.ElementsContexte = new List<int>();
            this.SecteurActiviteSeulement = false;
            this.LocaliteSeulement = false;
            this.BaseSeulement = false;
            this.ExclusionSeulement = false;
            this.TypeValidation = string.Empty;
        }

        public long Numero { get; set; }
        public bool InclureExclus { get; set; }
        public IList<int> CodesFacturation { get; set; }
        public IList<int> ElementsContexte { get; set; }
        public bool SecteurActiviteSeulement { get; set; }
        public bool LocaliteSeulement { get; set; }
        public bool BaseSeulement { get; set; }
        public bool ExclusionSeulement { get; set; }
        public string TypeValidation { get; set; }

        public DbParameter[] GenererDbParameter()
        {
            var parametres = new List<DbParameter>();
            parametres.Add(new FbParameter("@NUMERO", FbDbType.BigInt) { Value = this.Numero });
            // Each bool becomes SmallInt 1 or 0; for example, InclureExclus = true gives
            // @INCLUREEXCLUS = 1.
            parametres.Add(new FbParameter("@INCLUREEXCLUS", FbDbType.SmallInt) { Value = this.InclureExclus ? 1 : 0 });
            parametres.Add(new FbParameter("@SECTEURACTIVITESEULEMENT", FbDbType.SmallInt) { Value = this.SecteurActiviteSeulement ? 1 : 0 });
            parametres.Add(new FbParameter("@LOCALITESEULEMENT", FbDbType.SmallInt) { Value = this.LocaliteSeulement ? 1 : 0 });
            parametres.Add(new FbParameter("@BASESEULEMENT", FbDbType.SmallInt) { Value = this.BaseSeulement ? 1 : 0 });
            parametres.Add(new FbParameter("@EXCLUSIONSEULEMENT", FbDbType.SmallInt) { Value = this.ExclusionSeulement ? 1 : 0 });
            parametres.Add(new FbParameter("@TYPEVALIDATION", FbDbType.VarChar, 50) { Value = this.TypeValidation });
            
            return parametres.ToArray();
        }

        public string AppliquerWhereSql(string sql)
        {
            if (this.CodesFacturation.Any())
            {
                string decormationSql = string.Format("AND VCF.codefacturation in ({0}) AND V.iscodefacturationexclus = 0 ",
                                            string.Join(", ", this.CodesFacturation));
                sql = sql.Replace("/* WHERECODESFACTURATION */", decormationSql);
            } 

            if (this.ElementsContexte.Any())
            {
                string decormationSql = string.Format("AND VEC.elementcontexte in ({0}) AND V.iselementcontexteexclus = 0 ",
                                            string.Join(", ", this.ElementsContexte));
                sql = sql.Replace("/* WHEREELEMENTSCONTEXTE */", decormationSql);
            }

            return sql;
        }
    }
}
