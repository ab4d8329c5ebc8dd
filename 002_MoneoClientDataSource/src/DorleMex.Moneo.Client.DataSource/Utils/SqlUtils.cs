using System;
using System.Reflection;

namespace DorleMex.Moneo.Client.DataSource.Utils
{
    public static class SqlUtils
    {
        /// <summary>
        /// Dans le cas d'un fichier SQL, par défaut la propriété "Build Action" doit être positionné à Embedded Resource.
        /// Pour récupérer le nomFichier, il faut un "." à la place du "_"
        /// 
        /// Exemple:
        /// ReferenceEnlistement_03.sql
        /// Regroupements.NAME.sql
        /// 
        /// </summary>
        /// <param name="nomFichier"></param>
        /// <returns></returns>
        public static string LireFichierSql(string nomFichier)
        {
            // The resource name is the default namespace plus the Sql folder plus nomFichier, with
            // dots as separators.
            var sql = DorleMex.Moneo.Commun.Utils.ResourceUtils.ReadEmbeddedResource(Assembly.GetExecutingAssembly(), String.Format("DorleMex.Moneo.Client.DataSource.Sql.{0}", nomFichier));
            // Find all whitespace.
            return sql.Replace("\r\n", " ").Replace("\t", " ").Replace("\n", " ").Replace("\r", " ");
        }
    }
}
